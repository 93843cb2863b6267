/*
 * Plays a map's background music playlist and the game's sound effects, and restores the saved
 * volume and mute settings at startup. AudioManager is the scene component: it owns one music
 * helper and one sound helper, gives each a back-reference in Awake, and forwards Start, Update
 * and OnDestroy to them. The music helper loads a map's track names from the map config, loads
 * each clip from an asset bundle in a coroutine, times it in Update and moves to the next track
 * when it ends; a map change fades the volume along a curve. The sound helper plays one-shot
 * sounds, from the object cache or freshly loaded, and hands them back to the cache after the
 * clip's length. It also keeps looping or long-lived sounds per usage key, each on its own
 * GameObject. A global StopAll flag and a Stop flag on each helper decide what may play.
 */
using UnityEngine;
using System;
using System.Collections;
using Mogo.Util;
using System.Collections.Generic;
using AssetBundles;

namespace Audio
{
    /// <summary>
    /// Shared state and lifecycle hooks for the two helpers; AudioManager calls AAwake in Awake,
    /// AStart in Start and AOnDestroy in OnDestroy.
    /// </summary>
    public class AManager_Basic
    {
        /// <summary>
        /// Set in AudioManager.Awake before any hook runs; the helpers are not MonoBehaviours, so
        /// they start and stop their coroutines through it.
        /// </summary>
        private AudioManager audioManager;
        public AudioManager AudioManager { get { return audioManager; } set { audioManager = value; } }

        /// <summary>
        /// For music this is the full level: the fade multiplies it, and each newly loaded track
        /// starts at it. For sounds it is applied to each source when it starts playing.
        /// </summary>
        private float fl_volume = 1f;
        public float Volume { get { return fl_volume; } set { fl_volume = value; } }

        private bool bl_stop = false;
        public bool Stop { get { return bl_stop; } set { bl_stop = value; } }

        #region virtual function

        public virtual void AAwake() {}

        public virtual void AStart(){}

        public virtual void AOnDestroy() { }

        #endregion
    }

    [Serializable]
    public class AManager_Music : AManager_Basic
    {
        /// <summary>
        /// Starts at -1 so the first RefreshSound moves it to 0 and plays the first track.
        /// </summary>
        private int mSoundIndex = -1;
        /// <summary>
        /// Created in AStart, so AStart must run before LoadMapMusics or RefreshSound.
        /// </summary>
        private List<string> mSounds;
        /// <summary>
        /// Used both to name the music GameObject and to find it again with GameObject.Find in
        /// GetCurAudio.
        /// </summary>
        private string mObjName;
        private GameObject go_sound;

        /// <summary>
        /// Fade shape, from full volume at time 0 to silence at time 1; DecayMusicVolume stretches
        /// the span up to the last key over fl_stay seconds.
        /// </summary>
        public AnimationCurve offsetCurve_vol = new AnimationCurve(new Keyframe(0f, 1f), new Keyframe(1f, 0f));
        private bool bl_decay;
        private float fl_startTime;
        private float fl_stay = 1f;

        /// <summary>
        /// Track timer: while bl_startCalTime is set, fl_curTime grows each frame until it reaches
        /// fl_totalTime (the clip length), then the next track starts.
        /// </summary>
        private bool bl_startCalTime;
        private float fl_curTime;
        private float fl_totalTime;


        public override void AStart()
        {
            mObjName = "Music";
            mSounds = new List<string>();
        }

        public void AUpdate()
        {
            // While either stop flag is set, neither the track timer nor the fade advances, so
            // both resume from where they were.
            if (AudioManager.StopAll || Stop)
                return;

            //延时处理
            DoTimeCalculate();
            //音量衰减
            DecayMusicVolume();
        }

        void DoTimeCalculate()
        {
            if (!bl_startCalTime)
                return;

            // The check runs before the increment. So when ControlSound(false) arms the timer
            // after LoadMapMusics has zeroed both times, 0 >= 0 holds on the next frame and the
            // playlist starts.
            if (fl_curTime >= fl_totalTime)
            {
                // Cleared before RefreshSound so the timer stays idle while the next clip loads;
                // LoadAndPlay sets it again once the clip is playing.
                bl_startCalTime = false;
                RefreshSound();
            }

            fl_curTime += Time.deltaTime;
        }

        /// <summary>
        /// 刷新播放的音乐
        /// </summary>
        void RefreshSound()
        {
            // With no tracks nothing plays and the timer stays off.
            if (mSounds.Count <= 0)
                return;

            mSoundIndex++;
            // Wraps around the playlist; with 3 tracks the index goes 0, 1, 2, 0.
            mSoundIndex = mSoundIndex % mSounds.Count;

            Play(mSounds[mSoundIndex]);
        }

        /// <summary>
        /// 衰减音量
        /// </summary>
        private void DecayMusicVolume()
        {
            if (bl_decay)
            {
                Keyframe[] kfs = offsetCurve_vol.keys;
                // Maps elapsed seconds onto curve time. With the default curve (last key at 1) and
                // fl_stay 1, 0.5 s after ChangeMapCallBack the curve is read at 0.5, which gives
                // half of Volume.
                float curTime = (Time.time - fl_startTime) * kfs[kfs.Length - 1].time / fl_stay;

                // Only the source's volume changes, not Volume, so the next map's track and any
                // later ChangeSoundVolume play at the full level again.
                var value = Volume * offsetCurve_vol.Evaluate(curTime);
                SetAudioVolume(value);
            }
        }

        /// <summary>
        /// 更改地图的回调函数
        /// </summary>
        public void ChangeMapCallBack()
        {
            // Starts the fade; it runs each frame until LoadMapMusics clears bl_decay.
            bl_decay = true;
            fl_startTime = Time.time;

        }

        /// <summary>
        /// 加载地图音乐
        /// </summary>
        /// <param name="mapId"></param>
        public void LoadMapMusics(int mapId)
        {
            // Resets the fade, the playlist and the timer, and destroys the old music object so
            // the new map's first track builds a fresh one.
            bl_decay = false;
            mSounds.Clear();
            fl_startTime = 0f;
            fl_totalTime = 0f;
            fl_curTime = 0f;
            if (go_sound != null)
            {
                GameObject.Destroy(go_sound);
                go_sound = null;
            }
            bl_startCalTime = false;


            MapInfoConfig mapCfg = SystemManager.database.GetMapInfo(mapId);
            if (mapCfg == null)
                return;

            // Empty names are skipped, so the playlist holds zero to three tracks.
            if (!string.IsNullOrEmpty(mapCfg.sound1))
                mSounds.Add(mapCfg.sound1);
            if (!string.IsNullOrEmpty(mapCfg.sound2))
                mSounds.Add(mapCfg.sound2);
            if (!string.IsNullOrEmpty(mapCfg.sound3))
                mSounds.Add(mapCfg.sound3);


            // When music is stopped the playlist is only stored; resuming with ControlSound(false)
            // arms the timer, which then calls RefreshSound.
            if (!AudioManager.StopAll && !Stop)
                RefreshSound();
        }

        public void ClearAllSounds()
        {
            mSounds.Clear();
            // Found by name, so this removes whichever scene object is named like the music
            // object.
            AudioSource curAudio = GetCurAudio();
            if (curAudio != null)
            {
                GameObject.Destroy(curAudio.gameObject);
            }
        }

        public void ChangeSoundVolume(float value)
        {
            this.Volume = value;
            SetAudioVolume(value);
        }

        /// <summary>
        /// Pauses or resumes the current source without changing the Stop flags. Pausing leaves the
        /// timer flag set; the timer only stops advancing through the flag checks in AUpdate.
        /// </summary>
        public void ControlSound(bool bl_stop)
        {
            if (!bl_stop)
            {
                if (go_sound != null)
                    go_sound.GetComponent<AudioSource>().Play();

                bl_startCalTime = true;
            }
            else
            {
                if (go_sound != null)
                    go_sound.GetComponent<AudioSource>().Pause();
            }
        }

        public void DestroyMusic()
        {
            if (go_sound != null)
            {
                GameObject.Destroy(go_sound);
            }
        }

        private void SetAudioVolume(float value)
        {
            AudioSource curAudio = GetCurAudio();
            if (curAudio != null)
            {
                curAudio.volume = value;
            }
        }

        /// <summary>
        /// Looks the object up by name on every call rather than using go_sound.
        /// </summary>
        private AudioSource GetCurAudio()
        {
            GameObject go =  GameObject.Find(mObjName);
            if (go == null)
                return null;

            return go.GetComponent<AudioSource>();
        }

        #region 播放声音

        private void Play(string name)
        {
            if (string.IsNullOrEmpty(name))
                return;

            // Runs on the host MonoBehaviour, so the coroutine ends if that component is
            // destroyed.
            AudioManager.StartCoroutine(LoadAndPlay(name));
        }

        IEnumerator LoadAndPlay(string name)
        {
            if (string.IsNullOrEmpty(name))
                yield break;
            AudioSource source = null;
            if (go_sound != null)
            {
                source = go_sound.GetComponent<AudioSource>();
                // Only the clip name is lower-cased, so a match needs a lower-case requested name.
                // On a match the same clip restarts without loading, and the timer restarts.
                if (source.clip != null && source.clip.name.ToLower().Equals(name))
                {
                    source.Play();
                    fl_totalTime = source.clip.length;
                    fl_curTime = 0f;

                    bl_startCalTime = true;
                    yield break;
                }
            }

            ABLoadInfo m_LoadInfo = GameManager.assetBundleNew.CreateAudio(name, true, false, true);
            // Polls once per frame until the bundle load reports done.
            while (m_LoadInfo.IsDone != true)
            {
                yield return null;
            }

            AudioClip ac = m_LoadInfo.objInst as AudioClip;
            // A failed load leaves the timer off, so the playlist stops advancing until something
            // restarts it.
            if (ac == null)
                yield break;

            // The music object is made on the first track and reused for the tracks after it.
            if (go_sound == null)
            {
                GameObject go = new GameObject(mObjName);
                go.transform.position = Vector3.zero;
                go.transform.parent = null;
                go.AddComponent<AudioSource>();
                go_sound = go;
            }

            source = go_sound.GetComponent<AudioSource>();
            // A spatialBlend of 0 plays the clip as 2D, so the object's position does not matter.
            source.spatialBlend = 0f;
            source.clip = ac;
            source.volume = this.Volume;
            source.Play();

            // Restarts the timer, so the next track follows after this clip's length.
            fl_totalTime = ac.length;
            fl_curTime = 0f;

            bl_startCalTime = true;
        }

        #endregion
    }

    /// <summary>
    /// Plays sound effects in two ways: one-shot sounds that go back to the object cache, and
    /// per-usage sounds that keep their own GameObject until removed.
    /// </summary>
    public class AManager_Sound : AManager_Basic
    {


        private string mObjName;

        /// <summary>
        /// Together with the name below, used to drop repeats of the same sound that come in quick
        /// succession.
        /// </summary>
        private float _lastPlayTime;
        private string _lastPlaySoundName = string.Empty;
        /// <summary>
        /// Keyed by a caller-chosen usage string; a value can briefly be null while
        /// _PlayPeristSoundWithName replaces it.
        /// </summary>
        private Dictionary<string, PersistAudio> persistAudios = new Dictionary<string, PersistAudio>();
        /// <summary>
        /// Latest loader coroutine per usage, kept so StopPersistAudio can cancel a load that is
        /// still running.
        /// </summary>
        private Dictionary<string, Coroutine> persistLoaders = new Dictionary<string, Coroutine>();

        public override void AStart()
        {
            mObjName = "Sound";
        }

        public void AUpdate()
        {
        }

        public void PlayAndCacheSoundWithName(string name, Transform parent, float time, Vector3 offset)
        {
            if (AudioManager == null)
            {
                Debug.LogWarning("AManager_Sound-->PlayAudioWithName==>AudioManager == null");
                return;
            }
            // A repeat of the same name within 0.4 s is dropped and the time is refreshed.
            // Requests at 0, 0.3 and 0.6 s therefore play once, because each gap is 0.3 s. A
            // different name plays at once and becomes the new last name.
            if (Time.realtimeSinceStartup - _lastPlayTime <= 0.4f)
            {
                if (_lastPlaySoundName == name)
                {
                    _lastPlayTime = Time.realtimeSinceStartup;
                    return;
                }
                else
                {
                    AudioManager.StartCoroutine(_PlayAndCacheSoundWithName(name, parent, time, offset));
                    _lastPlayTime = Time.realtimeSinceStartup;
                    _lastPlaySoundName = name;
                }

            }
            else
            {
                AudioManager.StartCoroutine(_PlayAndCacheSoundWithName(name, parent, time, offset));
                _lastPlayTime = Time.realtimeSinceStartup;
                _lastPlaySoundName = name;
            }


        }

        IEnumerator _PlayAndCacheSoundWithName(string name, Transform parent, float time, Vector3 offset)
        {
            // The stop flag is checked only before the delay; a sound whose delay is already
            // running still plays.
            if (AudioManager.BlSoundStop)
                yield break;

            yield return new WaitForSeconds(time);

            // Takes a cached source if one exists; otherwise it loads the clip and builds a new 2D
            // source named after the sound.
            AudioSource audioSource = GameManager.objectCacheMgr.SpawnAudio(name);

            if (audioSource == null)
            {
                ABLoadInfo m_LoadInfo = GameManager.assetBundleNew.CreateAudio(name, true, false, true);
                while (m_LoadInfo.IsDone != true)
                {
                    yield return null;
                }
                var ac = m_LoadInfo.objInst as AudioClip;
                if (ac)
                {
                    GameObject go_sound = new GameObject(name);
                    go_sound.transform.position = Vector3.zero;
                    go_sound.transform.parent = null;
                    audioSource = go_sound.AddComponent<AudioSource>();
                    audioSource.spatialBlend = 0f;
                    audioSource.clip = ac;

                }
            }

            if (audioSource == null)
                yield break;

            audioSource.volume = Volume;
            
            audioSource.Play();

            
            // After the clip's length, in milliseconds (a 2.5 s clip gives 2500), the source goes
            // back to the cache; if DespawnAudio refuses it, it is added to the dynamic cache
            // under this name.
            TimerHeap.AddTimer((uint)(audioSource.clip.length * 1000), 0, () =>
            { 
                // Unity's null check also catches a destroyed source, since the object may be gone
                // by the time the timer fires.
                if (audioSource == null || audioSource.gameObject == null)
                    return;

                bool bl = GameManager.objectCacheMgr.DespawnAudio(audioSource);
                if (!bl && audioSource != null && audioSource.gameObject != null)
                    GameManager.objectCacheMgr.AddAudioToDyCache(audioSource, name);
            });
        }


        /// <summary>
        /// 对于持久性的音频  使用时需判断 相同的用途是否有播放  播放的音效是否相同
        /// </summary>
        /// <param name="usage"></param>
        /// <param name="audioName"></param>
        public void PlayPeristSoundWithName(string usage, string audioName, bool loop, bool persist)
        {

            if (AudioManager == null)
            {
                Debug.LogWarning("AManager_Sound-->PlayAudioWithName==>AudioManager == null");
                return;
            }
            // Reads the stop flag through GameManager.audioManager, so StopAll also blocks these
            // sounds.
            if (GameManager.audioManager.BlSoundStop)
                return;
            // Fast path: the same usage already holds this clip, so it restarts at the current
            // sound volume with no coroutine.
            if (persistAudios.ContainsKey(usage) 
                && persistAudios[usage].audioName == audioName
                && persistAudios[usage].audioSrc  != null 
                && persistAudios[usage].audioSrc.clip != null)
            {
                persistAudios[usage].audioSrc.volume = GameManager.audioManager.SoundVolume;
                persistAudios[usage].audioSrc.Play();
            }
            else
            {
                // Replaces the stored handle; a loader for the same usage that is still running is
                // not stopped here.
                persistLoaders[usage] = AudioManager.StartCoroutine(_PlayPeristSoundWithName(usage, audioName, loop, persist));
            }

        }
        IEnumerator _PlayPeristSoundWithName(string usage, string audioName, bool loop, bool persist)
        {
            if (GameManager.audioManager.BlSoundStop)
                yield break;

            // Rebuilds the entry when it is missing or its object or source was destroyed; the old
            // object is destroyed first.
            if (persistAudios.ContainsKey(usage) == false || persistAudios[usage].CanUse() == false)
            {
                if (persistAudios.ContainsKey(usage) && persistAudios[usage] != null)
                {
                    persistAudios[usage].Remove();
                    persistAudios[usage] = null;

                }

                var persistAudio = new PersistAudio();
                var audioGameObj = new GameObject(usage);
                var audiosrc = audioGameObj.AddComponent<AudioSource>();
                audiosrc.loop = loop;
                audiosrc.spatialBlend = 0;
                // Persist entries go under PersistMusicParent; the others stay at the scene root.
                if (persist)
                    audioGameObj.transform.SetParent(AudioManager.PersistMusicParent);
                persistAudio.audioGo = audioGameObj;
                persistAudio.audioSrc = audiosrc;
                persistAudio.Persist = persist;

                persistAudios[usage] = persistAudio;
            }
            // An existing entry keeps its first persist mode; a mismatch is only logged.
            if (persistAudios[usage].Persist != persist)
            {
                Debug.LogError("same usege cannot usdif persist   " + usage);
            }
            var src = persistAudios[usage].audioSrc;


            //添加判断条件 如果相同音乐在播放时不重新播放
            if (src.clip != null)
            {
                // Same clip already assigned: restart it rather than loading again.
                if (persistAudios[usage].audioName == audioName)
                {
                    src.volume = GameManager.audioManager.SoundVolume;
                    src.Play();
                    yield break;
                }
            }

            // Non-persistent sounds load their clip on every call. Persistent ones keep the clip
            // they already hold only while the requested name matches it.
            if (src.clip == null || persist == false || persistAudios[usage].audioName != audioName)
            {
                if(GameManager.audioManager == null)
                {
                    yield break;
                }
                ABLoadInfo m_LoadInfo = GameManager.assetBundleNew.CreateAudio(audioName, true, true, !persist);
                while (m_LoadInfo.IsDone != true)
                {
                    yield return null;
                }
                // A clear (leaving the character screen, a map change) may have dropped the entry while the clip loaded.
                if (persistAudios.ContainsKey(usage) == false)
                    yield break;
                AudioClip ac = m_LoadInfo.objInst as AudioClip;

                if (src != null && ac != null)
                {
                    src.clip = ac;
                    src.volume = GameManager.audioManager.SoundVolume;
                    src.Play();
                }
                // The name is recorded even when loading failed; the clip stays null, so the next
                // request for this usage loads again.
                persistAudios[usage].audioName = audioName;
            }
            else
            {
                src.volume = GameManager.audioManager.SoundVolume;
                src.Play();
            }

        }


        /// <summary>
        /// 停止持久性的audio
        /// </summary>
        /// <param name="usage"></param>
        public void StopPersistAudio(string usage)
        {
            // Cancels a pending load and stops playback, but keeps the entry and its object, so a
            // later request for the same name replays without loading.
            if (persistAudios.ContainsKey(usage) && persistAudios[usage] != null)
            {
                var audioSrc = persistAudios[usage].audioSrc;
                if (audioSrc == null)
                    return;
                Coroutine loader;
                if (persistLoaders.TryGetValue(usage, out loader) && loader != null)
                    AudioManager.StopCoroutine(loader);
                if (audioSrc.clip != null)
                {
                    audioSrc.Stop();
                }
            }
        }

        /// <summary>
        /// 清除和地图相关的持久音频
        /// </summary>
        public void ClearMapRelPersistSound()
        {
            // Removing from a Dictionary while enumerating it invalidates the enumerator. So after
            // each removal the method recurses for a fresh pass and breaks out, and it ends when a
            // pass finds no non-persist entry. Null values are left in place.
            var it = persistAudios.GetEnumerator();
            while (it.MoveNext())
            {
                if (it.Current.Value != null && it.Current.Value.Persist == false)
                {
                    it.Current.Value.Remove();
                    persistAudios.Remove(it.Current.Key);
                    ClearMapRelPersistSound();
                    break;
                }
            }
            it.Dispose();

        }

        /// <summary>
        /// 清除所有的持久音频
        /// </summary>
        public void ClearAllPersistSound()
        {
            // Destroys every entry's object, then empties the map, so the next request for any
            // usage builds a new entry.
            var it = persistAudios.GetEnumerator();
            while (it.MoveNext())
            {
                if (it.Current.Value != null)
                    it.Current.Value.Remove();
            }
            it.Dispose();
            persistAudios.Clear();
        }

        public override void AOnDestroy()
        {
            base.AOnDestroy();
            ClearAllPersistSound();
        }

    }
    /// <summary>
    /// One per usage key: the GameObject, its source, and the name of the clip loaded into it,
    /// which lets repeat requests skip loading.
    /// </summary>
    public class PersistAudio
    {
        /// <summary>
        /// 音频所在的GameObject
        /// </summary>
        public GameObject audioGo;
        /// <summary>
        /// 音频的音源
        /// </summary>
        public AudioSource audioSrc;
        public string audioName;

        /// <summary>
        /// 表示是否是持久性音频  切换地图时不清除 当游戏退回到loading阶段时清除
        /// </summary>
        public bool Persist;
        public PersistAudio()
        {
        }
        /// <summary>
        /// Unity's overloaded null check makes a destroyed object or source fail here, so
        /// _PlayPeristSoundWithName rebuilds the entry.
        /// </summary>
        public bool CanUse()
        {
            return audioGo != null && audioSrc != null;
        }
        /// <summary>
        /// 销毁GameObject
        /// </summary>
        public void Remove()
        {
            if (audioGo != null)
            {
                GameObject.Destroy(audioGo);
            }
            audioSrc = null;
            audioName = null;
        }
    }

    /// <summary>
    /// Front end for the game's audio: it forwards calls to the two helpers and turns global and
    /// per-channel mute flags into pause or resume calls.
    /// </summary>
    [AddComponentMenu("Scripts/GameManager/AudioManager")]
    public class AudioManager : MonoBehaviour
    {
        /// <summary>
        /// 持久性的音效Parent
        /// </summary>
        public Transform PersistMusicParent;

        private bool bl_StopAll = false;
        /// <summary>
        /// Setting it true pauses music; clearing it resumes music only when the music's own Stop
        /// is false, so a separately muted music channel stays paused.
        /// </summary>
        public bool StopAll { get { return bl_StopAll; } set {
                bl_StopAll = value;
                     if(bl_StopAll)
                         aManager_Music.ControlSound(value);
                     else if(! aManager_Music.Stop )
                         aManager_Music.ControlSound(value);
                
            } }

        /// <summary>
        /// Music volume also applies to the playing source right away; sound volume only affects
        /// sounds started afterwards.
        /// </summary>
        public float MusicVolume { set { aManager_Music.ChangeSoundVolume(value); } get { return aManager_Music.Volume; } }
        public float SoundVolume { set { aManager_Sound.Volume = value; } get { return aManager_Sound.Volume; } }

        /// <summary>
        /// Pauses or resumes only when StopAll is clear, but always stores the flag, so clearing
        /// StopAll later respects it; the getter reports true while StopAll is set.
        /// </summary>
        public bool BlMusicStop { 
            set { 
                    if (!StopAll)
                        aManager_Music.ControlSound(value);
                    aManager_Music.Stop = value;
            } 
            get {
                return StopAll ? StopAll : aManager_Music.Stop;
            } 
        }

        /// <summary>
        /// Only gates new sounds; sounds already playing are not stopped.
        /// </summary>
        public bool BlSoundStop { set { aManager_Sound.Stop = value; } get { return StopAll ? StopAll : aManager_Sound.Stop; } }

        /// <summary>
        /// Serialized so the fade curve on the music helper can be edited in the inspector.
        /// </summary>
        [SerializeField]
        AManager_Music aManager_Music = new AManager_Music();
        AManager_Sound aManager_Sound = new AManager_Sound();


        /// <summary>
        /// 地图切换时回调
        /// </summary>
        public void ChangeMapCallBack()
        {
            aManager_Music.ChangeMapCallBack();
        }

        /// <summary>
        /// load地图的音乐
        /// </summary>
        /// <param name="mapId"></param>
        public void LoadMapMusics(int mapId)
        {
            aManager_Music.LoadMapMusics(mapId);
        }

        /// <summary>
        /// Pauses (true) or resumes (false) music without touching the stop flags.
        /// </summary>
        public void StopBackGroundMusic(bool value)
        {
            aManager_Music.ControlSound(value);
        }

        public void DestroyMusic()
        {
            aManager_Music.DestroyMusic();
        }

        public void PlayAndCacheSoundWithName(string name)
        {
            aManager_Sound.PlayAndCacheSoundWithName(name, null, 0f, Vector3.zero);
        }

        public void PlayAndCacheSoundWithName(string name, Transform parent, float time, Vector3 offset)
        {
            aManager_Sound.PlayAndCacheSoundWithName(name, parent, time, offset);
        }

        /// <summary>
        /// 对于持久性的音频  使用时需判断 相同的用途是否有播放  播放的音效是否相同
        /// </summary>
        /// <param name="usage">用途</param>
        /// <param name="audioName">音效名称</param>
        /// <param name="loop">是否循环播放</param>
        /// <param name="persist">是否持久性</param>
        public void PlayPeristSoundWithName(string usage, string audioName, bool loop = false, bool persist = true)
        {
            aManager_Sound.PlayPeristSoundWithName(usage, audioName, loop, persist);
        }

        /// <summary>
        /// 停止持久性的audio
        /// </summary>
        /// <param name="usage">用途</param>
        public void StopPersistAudio(string usage)
        {
            aManager_Sound.StopPersistAudio(usage);
        }


        /// <summary>
        /// 清除所有的持久音频
        /// </summary>
        public void ClearAllPersistSound()
        {
            aManager_Sound.ClearAllPersistSound();
        }

        public void ClearMapRelPersistAudio()
        {
            aManager_Sound.ClearMapRelPersistSound();
        }

        #region MonoBehaviour Message

        /// <summary>
        /// Sets the back-references before any hook runs, since the helpers start coroutines and
        /// read StopAll through them.
        /// </summary>
        void Awake()
        {
            aManager_Music.AudioManager = this;
            aManager_Sound.AudioManager = this;
            aManager_Music.AAwake();
            aManager_Sound.AAwake();
        }

        /// <summary>
        /// AStart sets the object names and creates the playlist, which the calls in InitStart and
        /// later loads rely on.
        /// </summary>
        void Start()
        {
            aManager_Music.AStart();
            aManager_Sound.AStart();

            InitStart();
        }

        /// <summary>
        /// 初始化背景音效
        /// </summary>
        private void InitStart()
        {
            //设置音乐音量
            float backMusicVolum = PlayerPrefs.GetFloat("musicVolume", 1f);
            // A stored 1 (the default) means music is on; any other value sets the music Stop
            // flag. For example, musicMuteInt 0 makes Stop true.
            int backMusicActiveInt = PlayerPrefs.GetInt("musicMuteInt", 1);
            bool backMusicActive = false;
            if (backMusicActiveInt == 1)
                backMusicActive = false;
            else
                backMusicActive = true;

            MusicVolume = backMusicVolum;
            aManager_Music.Stop = backMusicActive;

            //设置音效音量
            SoundVolume = PlayerPrefs.GetFloat("soundVolume", 1f);
            int soundActiveInt = PlayerPrefs.GetInt("soundMuteInt", 1);
            if (soundActiveInt == 1)
            {
                aManager_Sound.Stop = false;
            }
            else
            {
                aManager_Sound.Stop = true;
            }

            // Setting StopAll last lets its setter see the channel flags already restored; with
            // music not muted it arms the timer, which finds an empty playlist on the first Update
            // and turns off again.
            int muteInt = PlayerPrefs.GetInt("MuteInt", 0);

            if (muteInt == 1)
                StopAll = true;
            else
                StopAll = false;

        }	

        /// <summary>
        /// The sound helper's update is empty; the music update drives the track timer and the
        /// fade.
        /// </summary>
        void Update()
        {
            aManager_Music.AUpdate();
            aManager_Sound.AUpdate();
        }

        /// <summary>
        /// Destroys all per-usage sound objects; the music object is left alone.
        /// </summary>
        void OnDestroy()
        {
            aManager_Music.AOnDestroy();
            aManager_Sound.AOnDestroy();
        }

        #endregion
    }
}
