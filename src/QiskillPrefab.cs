/*
 * Lays out one group of skills under a localized title, filling up to three skillprefab templates
 * and hiding the unused ones. One skill goes in the middle template, two fill the first two, and
 * three or more fill all three; entries past the third are not shown.
 */
using UnityEngine;

public class QiskillPrefab : MonoBehaviour {
    public UILabel CarrLevelName;

    public skillprefab template1;

    public skillprefab template2;

    public skillprefab template3;

    /// <summary>
    /// A null list leaves the title and all templates unchanged; addlvl is passed to every shown
    /// template.
    /// </summary>
    public void SetData(System.Collections.Generic.List<skillsInfo> sk, int index, int addlvl = 0) {
        if (sk != null) {
            this._setCarrLVLname(index);
            if (sk.Count == 1) {
                this.template2.SetData(sk[0], addlvl);
                this.template2.gameObject.SetActive(true);
                this.template1.gameObject.SetActive(false);
                this.template3.gameObject.SetActive(false);
            }
            else if (sk.Count == 2) {
                this.template1.SetData(sk[0], addlvl);
                this.template2.SetData(sk[1], addlvl);
                this.template1.gameObject.SetActive(true);
                this.template2.gameObject.SetActive(true);
                this.template3.gameObject.SetActive(false);
            }
            else {
                this.template1.SetData(sk[0], addlvl);
                this.template2.SetData(sk[1], addlvl);
                this.template3.SetData(sk[2], addlvl);
                this.template1.gameObject.SetActive(true);
                this.template2.gameObject.SetActive(true);
                this.template3.gameObject.SetActive(true);
            }
        }
    }

    private void _setCarrLVLname(int index) {
        string text = string.Empty;
        // The key is tips plus the index, so index 2 reads tips2 from the qigong section.
        text = SystemManager.database.GetLanguagePark("qigong", "tips" + index);
        this.CarrLevelName.text = text;
    }
}
