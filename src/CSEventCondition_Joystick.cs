/// <summary>
/// Passes once the player moves with the joystick.
/// </summary>
public class CSEventCondition_Joystick : CSEventCondition
{
    public override bool OnCheck()
    {
        return PlayController.IsJoyStickMoving;
    }
}
