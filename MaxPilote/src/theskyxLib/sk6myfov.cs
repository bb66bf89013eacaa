/*
 * Enumerations for selecting a field-of-view definition and one of its properties by integer
 * index.
 */
namespace theskyxLib
{
	using System.Runtime.InteropServices;
	
	[TypeIdentifier("aecfc6c9-1bed-4028-b248-0d9156598289", "theskyxLib.sk6MyFOVElement")]
	public enum sk6MyFOVElement
	{
		/// <summary>
		/// Values are implicit and zero-based, so sk6MyFOVElement_1 is 0 and sk6MyFOVElement_20 is
		/// 19, one less than each name's suffix.
		/// </summary>
		sk6MyFOVElement_1, 
		sk6MyFOVElement_2, 
		sk6MyFOVElement_3, 
		sk6MyFOVElement_4, 
		sk6MyFOVElement_5, 
		sk6MyFOVElement_6, 
		sk6MyFOVElement_7, 
		sk6MyFOVElement_8, 
		sk6MyFOVElement_9, 
		sk6MyFOVElement_10, 
		sk6MyFOVElement_11, 
		sk6MyFOVElement_12, 
		sk6MyFOVElement_13, 
		sk6MyFOVElement_14, 
		sk6MyFOVElement_15, 
		sk6MyFOVElement_16, 
		sk6MyFOVElement_17, 
		sk6MyFOVElement_18, 
		sk6MyFOVElement_19, 
		sk6MyFOVElement_20
	}
	
	[TypeIdentifier("aecfc6c9-1bed-4028-b248-0d9156598289", "theskyxLib.sk6MyFOVProperty")]
	public enum sk6MyFOVProperty
	{
		/// <summary>
		/// Implicit values run from 0 for sk6MyFOVProp_Visible to 5 for sk6MyFOVProp_Scale.
		/// </summary>
		sk6MyFOVProp_Visible, 
		sk6MyFOVProp_PositionAngleDegrees, 
		sk6MyFOVProp_ReferenceFrame, 
		sk6MyFOVProp_OffsetEastWestArcMinutes, 
		sk6MyFOVProp_OffsetNorthSouthArcMinutes, 
		sk6MyFOVProp_Scale, 
		/// <summary>
		/// The Elem_ members continue the count at 6, ending with sk6MyFOVProp_Elem_YPixels at 13.
		/// </summary>
		sk6MyFOVProp_Elem_Description, 
		sk6MyFOVProp_Elem_Shape, 
		sk6MyFOVProp_Elem_XSize, 
		sk6MyFOVProp_Elem_YSize, 
		sk6MyFOVProp_Elem_XOffset, 
		sk6MyFOVProp_Elem_YOffset, 
		sk6MyFOVProp_Elem_XPixels, 
		sk6MyFOVProp_Elem_YPixels
	}
}
