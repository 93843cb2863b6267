/// <summary>
/// The tpid field picks which object to show at x and y.
/// </summary>
public class mapstatadd {
		// 唯一id
        public uint id;
        // 模板id 根据模板id 显示物件
        public uint tpid;
        // 物件坐标x
        public uint x;
        // 物件坐标y
        public uint y;
}
