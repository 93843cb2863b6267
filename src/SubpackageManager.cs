/*
 * Loads subpackage rows from serialized CSV text assets into a dictionary keyed by each row's
 * derived file path, tagging each row with its package level.
 */
using System.Collections.Generic;
using UnityEngine;

public class SubpackageManager : MonoBehaviour
{
    public Dictionary<string, SubpackageConfig> packages;

    [SerializeField]
    private TextAsset package0;
    [SerializeField]
    private TextAsset package1;
    [SerializeField]
    private TextAsset package2;
    [SerializeField]
    private TextAsset package3;
    [SerializeField]
    private TextAsset package4;

    private void Awake()
    {
        packages = new Dictionary<string, SubpackageConfig>();
        // Only package0 is loaded here, and its rows are tagged with level 0.
        InsertPackageInfo(0, package0);
    }

    private void InsertPackageInfo(int packagelevel, TextAsset ta)
    {
        // A missing asset is skipped and leaves the dictionary empty.
        if (ta == null)
        {
            return;
        }
        SubpackageConfig[] configs = CsvImporter.Parser<SubpackageConfig>(ta.bytes);
        foreach (SubpackageConfig config in configs)
        {
            config.PackageLevel = packagelevel;
            // Dictionary.Add throws on a repeated key, so two rows with the same path, or two rows
            // whose types both give an empty path, stop the loading.
            packages.Add(config.FilePathName, config);
        }
    }
}
