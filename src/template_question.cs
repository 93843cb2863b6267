/*
 * Fills one quiz-history row with the question number, a correct or wrong verdict and the
 * experience gained, all as fixed Chinese text.
 */
using UnityEngine;
using XLua;
[Hotfix] 
public class template_question : MonoBehaviour {

	public UILabel num;
	public UILabel type;
	public UILabel expText;
      
    public void SetData(int index,bool right,int exp)
    {
        num.text = "第"+index+"题";

        if (right)
        {
            type.text = "回答正确";
        }
        else
        {
            type.text = "回答错误";
        }

        expText.text = "获得经验" + exp;
    }
}
