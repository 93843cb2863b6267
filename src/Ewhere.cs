/// <summary>
/// The equipment places as the server numbers them (a piece's pos).
/// </summary>
public enum Ewhere
{
    bt_ep_cl_cloth = 3,
    bt_ep_cl_wap_right = 6,
    bt_ep_pet = 13,
}
