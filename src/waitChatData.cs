using NetSocket.Request;

/// <summary>
/// A chat message held until sent; chatData carries the request payload itself.
/// </summary>
public class waitChatData
{
     public int cid ;//: int32 # 聊天唯一ID
	public int type ;//: int32 # 1-世界聊天　　2-组队聊天   3-工会聊天　　
	public string sourceStr ;//: string # 发送这者
	public int sourceType ;//: int32 # 发送者类型
	public string content;
	public NetSocket.Request.c2s_chat_msg chatData ;
}
