/// <summary>
/// The sub-kinds (subtp) of the education messages (s2c_ply_msg / c2s_ply_msg of kind
/// Proto.PLY_EDU), in the order EducationData.RecEduData handles them: 0 an error, 1 the list,
/// then the upgrades of each kind; the wing's is 9, as GodWing sends it.
/// </summary>
public enum eMsgOperateRes
{
    OR_ERROR = 0,
    OR_INFO = 1,
    OR_UPGRADE_EDU = 2,
    OR_UPGRADE_MONSTER = 3,
    OR_UPGRADE_EQUIP = 4,
    OR_DELETE_EDU = 5,
    OR_UPGRADE_WEAPEN = 6,
    OR_UPGRADE_PET = 7,
    OR_UPGRADE_BAOBAO = 8,
    OR_UPGRADE_WING = 9,
    OR_UPGRADE_EVO = 10,
    OR_SET_EXPIRE = 11,
}
