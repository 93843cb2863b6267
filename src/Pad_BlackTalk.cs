using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Pad_BlackTalk : PadBase
{
    public UILabel WordLabel;

    private System.Action OnFinished = null;

    private string[] showWords;

    public Pad_BlackTalk()
    {
        showWords = new string[0];
    }

    private int StartIndex; //当前文字标记,用于开启下一组文字

    private int index; //当前文字的下标
    private bool isRuning = false;//是否正在输出文字
    private int charPerSecond;
    private int waitfortime;
    private bool isType;
    public void Show(string[] words, int charsPerSecond,int waitForTime, System.Action onFinished, bool needType = true)
    {
        isType = needType;
        showWords = words;
        OnFinished = onFinished;
        
        charPerSecond = charsPerSecond;
        waitfortime = waitForTime;
        
        ShowPad(true);
        if (showWords.Length == 0)
            return;

        StartIndex = 0;
        StartShowWords();
    }

    protected override void OnEnable()
    {
        base.OnEnable();
        TweenAlpha.Begin(this.gameObject, 0.1f, 1f);
    }

    void StartShowWords()
    {
        if (StartIndex < showWords.Length)
        {
            StartCoroutine(WordTyping(showWords[StartIndex]));
            StartIndex++;
        }
        else
            FadeToOver();
    }

    /// <summary>
    /// 输出文字效果
    /// </summary>
    IEnumerator WordTyping(string tempWords)
    {
        if (null == WordLabel || tempWords == string.Empty)
            yield break;

        WordLabel.text = string.Empty;

        index = 0;
        isRuning = true;

        float currentCharTime = Time.time;
        // With needType false the loop is skipped and the line appears at once.
        while (isType && isRuning)
        {
            if (Time.time - currentCharTime > 1f / charPerSecond)
            {
                currentCharTime = Time.time;
                // Skips a whole colour tag or line-break code in one step, so the label never
                // shows half a tag. For "[-]ab" at index 0, index becomes 4 and the label shows
                // "[-]a".
                if (CheckBBCode(tempWords, out index, index))
                {
                    WordLabel.text = tempWords.Substring(0, index);
                }
                else
                {
                    isRuning = false;
                    break;
                }
            }
            yield return null;
        }

        WordLabel.text = tempWords;
        // Chains the lines: each finished line schedules the next after waitfortime seconds, and
        // after the last one the pad fades out.
        Invoke("StartShowWords",waitfortime);
    }

    bool CheckBBCode(string tempWord, out int index, int currentIndex)
    {
        if(currentIndex < tempWord.Length)
        {
            //检查BB码颜色标记，现在的BB码颜色标记只有[-]和[xxxyyyzzz],不会有重复的情况出现
            if (tempWord.Substring(currentIndex, 1).Equals("["))//碰到颜色标记开始符号
            {
                if(tempWord.Substring(currentIndex + 1, 1).Equals("-"))//=="[-]"
                {
                    // "[-]" is three characters; the fourth step also reveals the next visible
                    // character.
                    index = currentIndex + 4;
                }
                else//==[xxxyyyzzz]}
                {
                    index = currentIndex + 9;
                }
            }
            else if (tempWord.Substring(currentIndex, 1).Equals("\\"))//检查是否有\n的换行效果
            {
                if (tempWord.Substring(currentIndex + 1, 1).Equals("n"))
                {
                    // A literal backslash and letter are two characters; the third step reveals
                    // the next visible character.
                    index = currentIndex + 3;
                }
                else if (tempWord.Substring(currentIndex + 1, 1).Equals("r"))
                {
                    index = currentIndex + 3;
                }
                else
                {
                    index = currentIndex + 1;
                }
            }
            else
                index = currentIndex + 1;
        }
        else
            index = currentIndex;

        // False once the whole string has been reached, which ends the typing loop and shows the
        // full text.
        return index < tempWord.Length;
    }

    void FadeToOver()
    {
        TweenAlpha tw = TweenAlpha.Begin(this.gameObject, 0.5f, 0.01f);
        if (tw != null)
        {
            // Replaces any earlier finish callbacks, so only this fade's callback runs, and only
            // once.
            tw.onFinished = new List<EventDelegate>();
            EventDelegate temp = new EventDelegate(() => WordsOver());
            temp.oneShot = true;
            tw.SetOnFinished(temp);
        }
    }

    void WordsOver()
    {
        if (OnFinished != null)
            OnFinished();
        // Cleared so the caller is told only once.
        OnFinished = null;

        ShowPad(false);
    }

    protected override void OnDisable()
    {
        base.OnDisable();
        if (GetComponent<TweenAlpha>() != null)
            Destroy(GetComponent<TweenAlpha>());

        // Stops pending lines and typing so a hidden pad does not keep writing to the label.
        CancelInvoke("StartShowWords");

        //把输出协程一起停掉,输出的快，但画面还停留在转黑的Alpha狀態
        StopAllCoroutines();

        WordLabel.text = string.Empty;
    }
}
