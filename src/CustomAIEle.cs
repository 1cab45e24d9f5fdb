/*
 * Registers a RAIN custom element, labelled "Sample", that holds only a prefix constant.
 */
using RAIN.Core;
using RAIN.Serialization;

[RAINElement("Sample")]
[RAINSerializableClass]
public class CustomAIEle : CustomAIElement
{

	public const string cnstDefaultteamCommPrefix = "teamcomm";
}
