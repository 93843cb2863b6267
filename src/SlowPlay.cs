/*
 * Plays a slow-motion effect: time scale drops to 0.06 while the camera zooms from field of view
 * 45 to 35, then zooms back and time returns to normal, with a 4-second cooldown between triggers.
 * Helper objects (cooldown, one-shot timer, value tween) subscribe to SlowPlay.m_update, which
 * Update invokes every frame, and they unsubscribe when done. All helpers reach SlowPlay.instance,
 * so it must exist first.
 */
using UnityEngine;

public class SlowPlay :MonoBehaviour {
	public static SlowPlay instance;
	timeCDcontrol m_slowplaycd;


	//起始视野
	float initialCameraview = 45;
    //目标视野
    float targetCameraview = 35;

	//总时间
	float m_totalTime=1.2f;
	//变化时间比例
	float m_speedbili = 0.8f;
	//时间比例
	float m_timeScale = 0.06f;

	public System.Action m_update;
	public void  Awake ()
	{
		instance = this;
		// The cooldown counts scaled time, so it advances slowly while the slow motion runs.
		m_slowplaycd = new timeCDcontrol(start0,4);
	}
	public void start()
	{
		m_slowplaycd.calldo ();
	}
	public void bossDie()
	{
		m_slowplaycd.calldo ();
	}

	/// <summary>
	/// Durations are multiplied by m_timeScale because helpers count scaled Time.deltaTime. At
	/// scale 0.06, the 0.072 scaled seconds before stop last 1.2 real seconds, and the zoom's 0.048
	/// lasts 0.8.
	/// </summary>
	void start0()
	{
		Time.timeScale = m_timeScale;
		new timeControlOnce (stop, m_timeScale * m_totalTime);
		new numberAddProcess (initialCameraview, targetCameraview, m_timeScale * m_speedbili, setCamera0, enddo);
			
	}
	void setCamera0(float fieldofview)
	{
		CameraController.Instance.theCamera.fieldOfView = fieldofview;
	}
	void enddo()
	{
		// Waits the remaining 0.2 real seconds (0.06*0.2 scaled) before zooming back.
		new timeControlOnce (restoreCamera, m_timeScale * (1-m_speedbili));
	}
	public void stop()
	{
		Time.timeScale = 1;
	}
	/// <summary>
	/// Pending timers and tweens stay subscribed here; only clear removes them.
	/// </summary>
	public void SlowPlayReset()
	{
		stop ();
		m_slowplaycd.ResetReady ();
		setCamera0 (initialCameraview);
	}
	public void clear()
	{
		m_update = null;
		SlowPlayReset ();
	}
	void Update()
	{
		if (m_update != null) {
			m_update ();
		}
	}
	void restoreCamera()
	{
		// Zooms back over 0.5 scaled seconds, most of which passes after stop has restored the
		// time scale.
		new numberAddProcess (targetCameraview, initialCameraview, 0.5f, setCamera0, null);
	}
}
	public class timeCDcontrol
	{
		System.Action m_do;
		float m_cd;
		float m_count;
		bool m_isReady;
		public timeCDcontrol(System.Action do0,float cd)
		{
			m_do = do0;
			m_cd = cd;
			m_count = 0;
			m_isReady = true;
		}
		public void calldo()
		{
			if (m_isReady) {
				m_isReady = false;
				m_count = 0;
				m_do ();
				SlowPlay.instance.m_update += update;
			}
		}
		public void update()
		{
			m_count += Time.deltaTime;
			if (m_count > m_cd) {
				m_count = 0;
				m_isReady = true;
				SlowPlay.instance.m_update -= update;
			}
		}
		public void ResetReady()
		{
			m_isReady = true;
			SlowPlay.instance.m_update -= update;
		}
	}

	public class timeControlOnce
	{
		System.Action m_do;
		float m_num;
		float m_count;
		public timeControlOnce(System.Action do0,float num)
		{
			m_do = do0;
			m_num = num;
			m_count = 0;
			SlowPlay.instance.m_update += update;

		}
		public void update()
		{
			m_count += Time.deltaTime;
			if (m_count > m_num) {
				m_count = 0;
				m_do ();
				SlowPlay.instance.m_update -= update;
			}
		}
		public void stop()
		{
			SlowPlay.instance.m_update -= update;
		}

	}
	public class numberAddProcess
	{
		float m_count;

		float m_time, m_start, m_end, m_speed,m_now;
		Action_float m_do;
		System.Action m_endDo;

	public numberAddProcess(float start,float end,float time,Action_float  do0,System.Action enddo)
		{
		m_start = start;
		m_end = end;
		m_time = time;
		// The rate is in units per scaled second; 45 to 35 over 0.048 gives about -208, so after
		// 0.024 the value is 40.
		m_speed = jianNum (start, m_end) / time;
		m_do = do0;
		m_endDo = enddo;
		m_count = 0;
		SlowPlay.instance.m_update += update;
		}
	protected virtual float jianNum(float start,float end)
	{
		return end - start;
	}
	void update()
	{
		m_count += Time.deltaTime;
		// Clamping makes the last value land exactly on end, but the end callback runs before that
		// value is applied.
		if (m_count > m_time) {
			m_count = m_time;
			SlowPlay.instance.m_update -= update;
			if (m_endDo != null) {
				m_endDo ();
			}
		}
		m_now = m_start + m_speed * m_count;
		m_do (m_now);
	}
	public void stop()
	{
		SlowPlay.instance.m_update -= update;
	}
	}
