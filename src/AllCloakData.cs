/*
 * Groups an array of label strings with a list of CloakData arrays.
 */
using System.Collections.Generic;


public class AllCloakData {
    public string[] CloakLabel;
    public List<CloakData[]> CloakDatas;

}
