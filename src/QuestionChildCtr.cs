/*
 * Drives one survey question on screen. InitQuestions fills the answer slots from a msg_ques and
 * unpacks its choice bitmask into the answers flags. AnswerClick then toggles marks and flags as
 * the player picks, and GetTenValue packs the flags back into an integer. The answers array is the
 * shared state: it is indexed by answer id, and slots 1 to 4 map to bits 0 to 3.
 */
using UnityEngine;
using UnityEngine.UI;

public class QuestionChildCtr : MonoBehaviour {
    public UILabel Question;
    public AnswerData[] AnswerDatas;
    public bool isMultipleCheck;
    /// <summary>
    /// Flags indexed by answer id, where 1 means chosen, so every answerid must fall in 0 to 4.
    /// </summary>
    public int[] answers;
    public QuestionChildCtr()
    {
        answers = new int[5];
    }
    public static int index=1;

    public void InitQuestions(msg_ques data,bool isGot=false)
    {
        // Resetting before decoding keeps flags from a previous question from carrying over.
        answers = new int[5];
        isMultipleCheck = data.multi == 1;
        Question.text = data.title;
        // This must run before the loop, which reads these flags to colour the chosen answers.
        ToErJinSignAnswers((int)data.choice);
        for (int i = 0; i <AnswerDatas.Length; i++)
        {
            if (i < data.answer.Count)
            {
                AnswerDatas[i].Obj.SetActive(true);
                AnswerDatas[i].answer.text = data.answer[i].option;
                AnswerDatas[i].answerid = (int)data.answer[i].id;
                if (isGot)
                {
                    AnswerDatas[i].Obj.GetComponent<UIButton>().isEnabled=false;
                    
                    string H = string.Empty;

                    // A green colour tag marks the answers the player chose, as read from the
                    // decoded choice.
                    if (answers[AnswerDatas[i].answerid] == 1)
                    H = "[00ff00]";
                    // per is divided by ten before it is shown as a percent.
                    AnswerDatas[i].answer.text = H+ data.answer[i].option + " ("+data.answer[i].per/10+ "%)";
                }
                else 
                    AnswerDatas[i].Obj.GetComponent<UIButton>().isEnabled = true;
                AnswerDatas[i].Mark.SetActive(false);
            }
            else
                AnswerDatas[i].Obj.SetActive(false);
        }
    }

     /// <summary>
     /// Button names hold the 1-based slot number, hence index-1.
     /// </summary>
     public void AnswerClick(GameObject obj)
        {
        int index = int.Parse(obj.name);
        if (isMultipleCheck)
        {
            if (AnswerDatas[index-1].Mark.activeSelf)
            {
                AnswerDatas[index-1].Mark.SetActive(false);
                if (answers[AnswerDatas[index-1].answerid] == 1)
                    answers[AnswerDatas[index-1].answerid] = 0;
            }
            else
            {
                answers[AnswerDatas[index-1].answerid] =1;
                AnswerDatas[index-1].Mark.SetActive(true);
            }
        }
        else
        {
            for (int i = 0; i < AnswerDatas.Length; i++)
            {
                AnswerDatas[i].Mark.SetActive(false);
            }
            AnswerDatas[index-1].Mark.SetActive(true);
            // A single-choice click clears every flag, so only the clicked id stays set.
            answers = new int[5];
            answers[AnswerDatas[index-1].answerid] = 1;
      
        }
    }

    //解析 二进制数转换为 十进制数
    public int GetTenValue()
    {
        // answers[0] is not read. For example, flags at ids 1 and 3 give "0101", which parses as
        // 101, and the loop turns that into 1 + 0*2 + 1*4 = 5.
        string toErString = answers[4] + string.Empty + answers[3] + string.Empty + answers[2] + string.Empty + answers[1];
        int ersum = 0;//求和
        int b = int.Parse(toErString);//二进制
        int c;
        int i = 0;
        while (b != 0)
        {
            c = b % 10;   //对10取余 每次求一位
            b = b / 10;  //清空 取才为下次做准备
            ersum += c * ((int)Mathf.Pow(2, i));
            ++i;
        }
        return ersum;
    }
    public void ToErJinSignAnswers(int value)
    {
        string SignAnswerStr = string.Empty;
        int shang=1;
        // Remainders are appended lowest bit first, so slot 1 gets bit 0. For example, 5 yields
        // "101", giving answers[1]=1, answers[2]=0 and answers[3]=1. A value of 0 still runs the
        // loop once and clears answers[1].
        while (shang != 0)
        {
            shang = value / 2;
            int yushu = value %2;
            value = shang;
            SignAnswerStr = SignAnswerStr + yushu; 
        }

        for (int i = 0; i < SignAnswerStr.Length; i++)
        {
            answers[i + 1] = int.Parse(SignAnswerStr[i].ToString());
        }
    }
}

/// <summary>
/// One answer slot set up in the inspector: Obj is shown, hidden or disabled, Mark shows the pick,
/// and answerid indexes answers.
/// </summary>
[System.Serializable]
public class AnswerData
{
    public GameObject Obj;
    public GameObject Mark;
    public UILabel answer;
    public int answerid;
}
