/*
 * Fills one row of a score ranking. Ranks 1 to 3 show rankLabel and hide rank1Label, while any
 * other rank, including 0, does the reverse. Both labels still receive the rank text. Camp 1 shows
 * "zheng" and every other camp value shows "xie".
 */
using UnityEngine;

public class template_score_rank : MonoBehaviour
{
    public UILabel rankLabel;
    public UILabel rank1Label;
    public UILabel nameLabel;
    public UILabel scoreLabel;
    public UILabel campLabel;
    public void InitRank(string name, uint rank, uint score,uint camp)
    {
        if (rank >= 1 && rank <= 3)
        {
            rankLabel.gameObject.SetActive(true);
            rank1Label.gameObject.SetActive(false);
        }
        else
        {
            rankLabel.gameObject.SetActive(false);
            rank1Label.gameObject.SetActive(true);
        }
        rankLabel.text = rank.ToString();
        rank1Label.text = rank.ToString();
        nameLabel.text = name;
        scoreLabel.text = score.ToString();
        if(camp==1)
        {
            campLabel.text = "zheng";
        }
        else
        {
            campLabel.text = "xie";
        }
    }
}
