/*
 * Declares no members of its own, so it carries exactly the msg_eqp fields.
 */
using XLua;
public class msg_eqp_forge_eqp : msg_eqp
{
    
}
