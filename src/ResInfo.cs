/*
 * One update-list entry: a file name, its MD5 text and size.
 */
using XLua;



//更新列表
public class ResInfo
{
	[ColumnMappingAttribute("filename")]
	public string filename;
	[ColumnMappingAttribute("md5text")]
	public string md5text;
	[ColumnMappingAttribute("fileSize")]
	public int fileSize;
}
