/// <summary>
/// Names a map object to remove by the same unique id that mapstatadd uses.
/// </summary>
public class mapstatrmv {
        // 唯一id
        public uint id;
}
