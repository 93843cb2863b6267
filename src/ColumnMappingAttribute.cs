using System;

/// <summary>
/// Marks a field of a table row class with the header names of the CSV column that fills it; the
/// first header that the file has is used. ImportParam is a setting that a row class can give its
/// column; CsvImporter reads every column the same way.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class ColumnMappingAttribute : Attribute
{
    public string[] Names;
    public int ImportParam;

    public ColumnMappingAttribute(params string[] names)
    {
        Names = names;
    }
}
