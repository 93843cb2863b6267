/*
 * Extends missionTemplate with one public GuiBagItem field, awdItem.
 */
using UnityEngine;
using NetSocket;
using LitJson;
using System.Security;
public class MissionTipTemplate : missionTemplate
{
	public GuiBagItem awdItem;

}
