/// <summary>
/// How a pop tip is shown; the values are the system message types of Const (SYSMSG_TYPE_*).
/// </summary>
public enum PopTipMsgType : uint
{
	SYSMSG_TYPE_CENTER3 = 4u,
	SYSMSG_TYPE_RB1 = 8u,
	SYSMSG_TYPE_MSGBOX = 32u,
	SYSMSG_TYPE_FUNBAR3 = 256u,
	SYSMSG_TYPE_MIDMSG = 1024u
}
