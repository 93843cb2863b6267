/*
 * Fills one sweep row from a chapter Variant: the reward item by character sex, the chapter
 * heading, the pass status text and whether the sweep button shows. The chapter number is kept so
 * that sweep can ask the copy map to buy and sweep that chapter.
 */
using System;
using UnityEngine;
using Cross;
using Random = UnityEngine.Random;

public class SweepPrefab: MonoBehaviour
{
    public UILabel DayIndex;
    public UILabel desc;
    public GameObject sweepBtn;
    public GuiBagItem guibagitem;
    public UILabel btnname;
    public UISprite bg;
    private int cha;
    public SweepPrefab()
    {
        
    }

    public void SetData(Variant data)
    {
        btnname.text = SystemManager.database.GetLanguagePark("copmappanel", "copmappanellab1");
        if (guibagitem != null)
        {
            _setbagitem(PlayerManager.characterInfo.sex,data);
        }
       
        _setDayIndex(data["cahpter"]);
        cha = data["cahpter"];
        // An unpassed chapter shows red text and no button; a passed one shows maxfloor in green
        // with the button.
        if (!data["pass"])
        {
            _setdesc("[d61414]" + SystemManager.database.GetLanguagePark("multiLvlInfo", "passP") + "[-]");
            sweepBtn.gameObject.SetActive(false);
        }
        else
        {
            string shao = string.Empty;
            shao = SystemManager.database.GetLanguagePark("multiLvlInfo", "canSweep");
            shao = DebugTrace.Printf(shao, new[] {data["maxfloor"]._str});
            _setdesc("[40ba3d]" + shao+ "[-]");
            sweepBtn.gameObject.SetActive(true);
        }
		// The current chapter overrides the text above with floor minus one: floor 5 shows 4,
		// while floor 1 gives 0 and hides the button.
		if(data["cur"])
		{  
            string shao = string.Empty;
            shao = SystemManager.database.GetLanguagePark("multiLvlInfo", "canSweep");
            shao = DebugTrace.Printf(shao, new[] { (data["floor"]._int32-1).ToString() });
		    _setdesc("[40ba3d]" + shao+ "[-]");
			sweepBtn.gameObject.SetActive(true);
            if ((int)(data["floor"])-1 == 0)
            {
                sweepBtn.gameObject.SetActive(false);    
            }
		}
    }

    private void _setbagitem(uint sex, Variant _data)
    {
        // Sex 0 reads awdID_b, and any other value reads awdID_g.
        if (sex == 0)
        {
            guibagitem.SetValue(_data["awdID_b"]);
        }
        else
        {
            guibagitem.SetValue(_data["awdID_g"]);
        }
    }

    private void _setDayIndex(int chapter)
    {
        if (DayIndex != null)
        {
            // English shows the chapter as digits; every other language type passes it through
            // ToChinese.
            if (LocalizationManager.Instance.LanguageType == LanguageType.English)
            {
                DayIndex.text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("copyguidepanel","sweeplabel"), new[]{((uint)(chapter)).ToString()});
            }
            else
            {
                DayIndex.text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("copyguidepanel", "sweeplabel"), new[] { ((uint)chapter).ToChinese() });
            }
        }
    }

    private void _setdesc(string str)
    {
        if (desc != null)
        {
            desc.text = str;
        }
    }
    public void sweep()
    {
        GUIManager.pad_CopyMap.buycntAndSweep(cha);
        // Hides the nine content model while sweeping; SweepPanel.Close shows it again.
        if (GUIManager.pad_CopyMap._NineContent.gameObject.activeSelf)
        {
            GUIManager.pad_CopyMap._NineContent.ModelTrans.gameObject.SetActive(false);
        }
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }

    public void SetDeepColor()
    {
        // 0xde is 222, so each channel is 222/255, about 0.87, a light gray.
        bg.color = new Color(0xde / 255f, 0xde / 255f, 0xde / 255f);
    }
}
