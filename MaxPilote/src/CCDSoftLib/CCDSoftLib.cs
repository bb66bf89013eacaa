/*
 * Describes the camera and image automation objects of a COM library so managed code can drive
 * exposures, autoguiding, focusing, filters and cooling, then reach the resulting image. Callers
 * set up an ICamera through its properties, start work with its methods, and read pixel data or
 * FITS keywords through an IImage. The two enums carry frame kinds and save formats across these
 * calls, and all four types are marked for type equivalence.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CCDSoftLib
{
    /// <summary>
    /// With no InterfaceType attribute this ComImport interface is treated as dual, so early-bound
    /// calls go through vtable slots in declaration order; reordering, adding or removing members
    /// changes which native entry a call reaches, while the DispId values serve late-bound callers.
    /// </summary>
    [TypeIdentifier]
    [Guid("B840EDD9-0AEA-49B5-A560-31235075CC12")]
    [ComImport]
    public interface ICamera
    {
        [DispId(200)]
        void TakeImage();
        [DispId(0xc9)]
        void Autoguide();
        [DispId(0xca)]
        void Abort();
        [DispId(0xcb)]
        void Connect();
        /// <summary>
        /// Optional lets C# callers omit CalibrateAO, in which case default(int), 0, is passed.
        /// </summary>
        [DispId(0xce)]
        void Calibrate([In, Optional] int CalibrateAO);
        [DispId(0xcf)]
        void AtFocus();

        [DispId(210)]
        int WidthInPixels { get; }

        [DispId(0xd3)]
        int HeightInPixels { get; }

        [DispId(0xd7)]
        double Temperature { get; }

        [DispId(0xd8)]
        double ThermalElectricCoolerPower { get; }

        [DispId(2)]
        int IsExposureComplete { get; }

        [DispId(5)]
        double ExposureTime { get; [param: In] set; }

        [DispId(14)]
        int FilterIndexZeroBased { get; [param: In] set; }

        [DispId(15)]
        int Subframe { get; [param: In] set; }

        [DispId(0x10)]
        int SubframeLeft { get; [param: In] set; }

        [DispId(0x11)]
        int SubframeTop { get; [param: In] set; }

        [DispId(0x12)]
        int SubframeRight { get; [param: In] set; }

        [DispId(0x13)]
        int SubframeBottom { get; [param: In] set; }

        [DispId(20)]
        int BinX { get; [param: In] set; }

        [DispId(0x15)]
        int BinY { get; [param: In] set; }

        [DispId(0x17)]
        int Autoguider { get; [param: In] set; }

        [DispId(0x1d)]
        int lNumberFilters { get; }

        /// <summary>
        /// Exposed under the name szFilterName, this indexer reads and writes one filter name per
        /// index through DispId 30, with BStr marshaling on both accessors.
        /// </summary>
        [IndexerName("szFilterName")]
        string this[[In] int lZeroBasedIndex] { [DispId(30)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(30)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// Typed as CdImageFrame, whose members start at 1, so a default-initialized value of 0
        /// matches no named frame kind.
        /// </summary>
        [DispId(0x23)]
        CdImageFrame Frame { get; [param: In] set; }

        [DispId(40)]
        int ReverseX { get; [param: In] set; }

        [DispId(0x2a)]
        int GuideStarX { get; [param: In] set; }

        [DispId(0x2b)]
        int GuideStarY { get; [param: In] set; }

        [DispId(0x34)]
        int AutoguiderAggressiveness { get; [param: In] set; }

        [DispId(0x3d)]
        int RegulateTemperature { get; [param: In] set; }

        [DispId(80)]
        double AutoguiderExposureTime { get; [param: In] set; }

        /// <summary>
        /// The eight CalibrationVector properties are separate doubles, an X and a Y component for
        /// each positive and negative axis, so a full calibration is copied by reading or setting
        /// all eight one at a time.
        /// </summary>
        [DispId(0x54)]
        double CalibrationVectorXPositiveXComponent { get; [param: In] set; }

        [DispId(0x55)]
        double CalibrationVectorXPositiveYComponent { get; [param: In] set; }

        [DispId(0x56)]
        double CalibrationVectorYPositiveXComponent { get; [param: In] set; }

        [DispId(0x57)]
        double CalibrationVectorYPositiveYComponent { get; [param: In] set; }

        [DispId(0x58)]
        double CalibrationVectorXNegativeXComponent { get; [param: In] set; }

        [DispId(0x59)]
        double CalibrationVectorXNegativeYComponent { get; [param: In] set; }

        [DispId(90)]
        double CalibrationVectorYNegativeXComponent { get; [param: In] set; }

        [DispId(0x5b)]
        double CalibrationVectorYNegativeYComponent { get; [param: In] set; }

        [DispId(0x5c)]
        double TemperatureSetPoint { get; [param: In] set; }

        [DispId(0x5f)]
        int lAsynchronous { get; [param: In] set; }

        [DispId(0x60)]
        double FocusExposureTime { get; [param: In] set; }

        [DispId(500)]
        void focConnect();
        [DispId(0x1f6)]
        int focIsConnected();
        [DispId(0x1f7)]
        int focPosition();
        [DispId(0x1f9)]
        void focMoveIn([In] int lSteps);

        /// <summary>
        /// A BStr string that can also be assigned, with the same DispId repeated on the property
        /// and both accessors.
        /// </summary>
        [DispId(0x203)]
        string Status { [DispId(0x203)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x203)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0x206)]
        double GuideErrorX { get; [param: In] set; }

        [DispId(0x207)]
        double GuideErrorY { get; [param: In] set; }

        [DispId(520)]
        double MaximumPixel { get; }
    }

    [TypeIdentifier]
    [ComImport, Guid("E0D4B1CE-5FB1-474D-8933-5F3FB5F4CE2C")]
    public interface IImage
    {
        [DispId(0x65)]
        void Save();
        [DispId(0x66)]
        void Close();
        [DispId(0x6d)]
        void AttachToActiveImager();
        [DispId(110)]
        void AttachToActiveAutoguider();
        /// <summary>
        /// Param is optional and passes 0 when omitted; Type selects one of the CdSaveAs formats.
        /// </summary>
        [DispId(0x77)]
        void SaveAs([In] CdSaveAs Type, [In, Optional] int Param);

        string Path { [DispId(1)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// DataArray and the FITSKeyword indexer both marshal as VARIANT, so values arrive as
        /// object and callers cast them to whatever concrete type the image supplies.
        /// </summary>
        object DataArray { [DispId(2)] [return: MarshalAs(UnmanagedType.Struct)] get; [DispId(2)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }

        [IndexerName("FITSKeyword")]
        object this[[MarshalAs(UnmanagedType.BStr)] string Keyword] { [DispId(3)] [return: MarshalAs(UnmanagedType.Struct)] get; [DispId(3)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }

        [DispId(4)]
        int Width { get; }

        [DispId(5)]
        int Height { get; }
    }

    /// <summary>
    /// Values are fixed explicitly from 1 to 4; cdFlat, for instance, crosses the COM boundary as
    /// 4.
    /// </summary>
    [TypeIdentifier("5217b623-189e-11d5-b24c-00e02941835f", "CCDSoftLib.CdImageFrame")]
    public enum CdImageFrame
    {
        cdLight = 1,
        cdBias = 2,
        cdDark = 3,
        cdFlat = 4
    }

    /// <summary>
    /// Numbered 0 to 3 in order, so cd48BitTIF is sent as 3 when passed to IImage.SaveAs.
    /// </summary>
    [TypeIdentifier("5217b623-189e-11d5-b24c-00e02941835f", "CCDSoftLib.CdSaveAs")]
    public enum CdSaveAs
    {
        cdGIF = 0,
        cdBMP = 1,
        cdJPG = 2,
        cd48BitTIF = 3
    }
}
