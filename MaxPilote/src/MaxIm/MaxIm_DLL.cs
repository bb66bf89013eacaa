/*
 * Declares late-bound COM interfaces of a camera automation library: ICCDCamera covers exposure,
 * cooling, binning, subframing, filters and the guider, while IDocument covers saving and
 * converting an image. The enums and delegate supply file formats, pixel formats and the shape of
 * event callbacks. Both interfaces are dispatch-only, so each call is routed by its DispId rather
 * than by member order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MaxIm
{
    /// <summary>
    /// InterfaceIsIDispatch sends every call through IDispatch using the DispId, so member order
    /// does not matter but each DispId must match the server's numbering.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeIdentifier]
    [Guid("26819E04-F8BA-11D2-AA9C-444553540000")]
    public interface ICCDCamera
    {
        [DispId(2)]
        double TemperatureSetpoint { get; set; }

        [DispId(3)]
        bool CoolerOn { get; set; }

        /// <summary>
        /// Binning and the StartX, StartY, NumX and NumY subframe values are 16-bit shorts, so an
        /// int such as 4096 must be cast down and anything above 32767 cannot be represented.
        /// </summary>
        [DispId(4)]
        short BinX { get; set; }

        [DispId(5)]
        short BinY { get; set; }

        [DispId(6)]
        short StartX { get; set; }

        [DispId(7)]
        short StartY { get; set; }

        [DispId(8)]
        short NumX { get; set; }

        [DispId(9)]
        short NumY { get; set; }

        [DispId(10)]
        bool LinkEnabled { get; set; }

        [DispId(11)]
        short CameraXSize { get; set; }

        [DispId(12)]
        short CameraYSize { get; set; }

        [DispId(13)]
        short MaxBinX { get; set; }

        [DispId(14)]
        short MaxBinY { get; set; }

        [DispId(0x11)]
        bool CanSetTemperature { get; set; }

        [DispId(0x13)]
        bool ImageReady { get; set; }

        [DispId(20)]
        double Temperature { get; set; }

        [DispId(0x15)]
        object ImageArray { get; set; }

        [DispId(0x1b)]
        bool GuiderAutoSelectStar { get; set; }

        [DispId(0x1c)]
        bool GuiderRunning { get; set; }

        [DispId(0x1d)]
        object GuiderArray { get; set; }

        [DispId(30)]
        short GuiderXSize { get; set; }

        [DispId(0x1f)]
        short GuiderYSize { get; set; }

        [DispId(0x20)]
        Document Document { get; set; }

        [DispId(50)]
        float GuiderXError { get; set; }

        [DispId(0x33)]
        float GuiderYError { get; set; }

        [DispId(0x3b)]
        object FilterNames { get; set; }

        [DispId(0x3f)]
        short Filter { get; set; }

        [DispId(0x40)]
        short CoolerPower { get; set; }

        [DispId(0x47)]
        float GuiderXSpeed { get; set; }

        [DispId(0x48)]
        float GuiderYSpeed { get; set; }

        [DispId(0x49)]
        float GuiderAngle { get; set; }

        [DispId(0x4e)]
        int EventMask { get; set; }

        [DispId(0x56)]
        bool AO7MirrorHome { get; set; }

        [DispId(0x57)]
        bool AOMirrorHome { get; set; }

        [DispId(0x63)]
        float GuiderAggressivenessX { get; set; }

        [DispId(100)]
        float GuiderAggressivenessY { get; set; }

        [DispId(110)]
        short MainCameraID { get; set; }

        [DispId(0x70)]
        short ExposureTime { get; set; }

        [DispId(0x71)]
        double GuiderTemperatureSetpoint { get; set; }

        [DispId(0x72)]
        bool GuiderCoolerOn { get; set; }

        [DispId(0x73)]
        short GuiderCoolerPower { get; set; }

        [DispId(0x74)]
        bool GuiderCanSetTemperature { get; set; }

        [DispId(0x75)]
        double GuiderTemperature { get; set; }

        [DispId(0x76)]
        object ReadoutModes { get; set; }

        [DispId(0x7a)]
        short ReadoutMode { get; set; }

        [DispId(0x7e)]
        object Speeds { get; set; }

        [DispId(130)]
        short Speed { get; set; }

        [DispId(0x84)]
        short GuiderBinning { get; set; }

        [DispId(0x85)]
        bool GuiderAutoPierFlip { get; set; }

        [DispId(0x8a)]
        bool MultiStarGuiding { get; set; }

        [MethodImpl(MethodImplOptions.PreserveSig), DispId(0x25)]
        void SetFullFrame();

        [MethodImpl(MethodImplOptions.PreserveSig), DispId(0x26)]
        void AbortExposure();

        /// <summary>
        /// FilePath is marshaled as a VARIANT, so a string path is passed as object and arrives as
        /// a VARIANT holding a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig), DispId(0x27)]
        bool SaveImage([MarshalAs(UnmanagedType.Struct)] object FilePath);

        /// <summary>
        /// Filter is an optional VARIANT: when omitted, C# passes Type.Missing, which reaches the
        /// server as an absent argument; Light is a short rather than a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig), DispId(40)]
        bool Expose(double Duration, short Light, [MarshalAs(UnmanagedType.Struct), Optional] object Filter);

        [MethodImpl(MethodImplOptions.PreserveSig), DispId(0x29)]
        bool GuiderExpose(double Duration);

        [DispId(0x2a), MethodImpl(MethodImplOptions.PreserveSig)]
        bool GuiderCalibrate(double Duration);

        [MethodImpl(MethodImplOptions.PreserveSig), DispId(0x2b)]
        bool GuiderTrack(double Duration);

        [DispId(0x2c), MethodImpl(MethodImplOptions.PreserveSig)]
        bool GuiderStop();

        /// <summary>
        /// Takes short pixel coordinates, whereas GuiderMoveStar takes doubles.
        /// </summary>
        [DispId(0x2d), MethodImpl(MethodImplOptions.PreserveSig)]
        void GuiderSetStarPosition(short X, short Y);

        [DispId(0x2e), MethodImpl(MethodImplOptions.PreserveSig)]
        bool GuiderMoveStar(double X, double Y);

        /// <summary>
        /// Key and Value both travel as VARIANTs, so a string or number can be passed as object.
        /// </summary>
        [DispId(0x2f), MethodImpl(MethodImplOptions.PreserveSig)]
        bool SetFITSKey([MarshalAs(UnmanagedType.Struct)] object Key, [MarshalAs(UnmanagedType.Struct)] object Value);
    }

    /// <summary>
    /// Also dispatch-only; SaveFile takes the path as a VARIANT plus an ImageFormatType, and its
    /// two trailing optional VARIANT arguments become Type.Missing when omitted.
    /// </summary>
    [ComImport]
    [TypeIdentifier]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("B4955EC8-F7F2-11D2-AA9C-444553540000")]
    public interface IDocument
    {
        [DispId(8)]
        string DisplayName { get; set; }

        [MethodImpl(MethodImplOptions.PreserveSig), DispId(10)]
        void SaveFile([MarshalAs(UnmanagedType.Struct)] object FilePath, ImageFormatType FileFormat, bool AutoStretch, [MarshalAs(UnmanagedType.Struct), Optional] object SizeFormat, [MarshalAs(UnmanagedType.Struct), Optional] object CompressionType);

        [DispId(30), MethodImpl(MethodImplOptions.PreserveSig)]
        void ConvertToMono();
    }

    /// <summary>
    /// Numbered 0 to 8 in declaration order, so mxFITS is sent as 3 and mxBMP as 8; inserting a
    /// member would shift every later value.
    /// </summary>
    [TypeIdentifier("b4955ec7-f7f2-11d2-aa9c-444553540000", "MaxIm.ImageFormatType"), Guid("FFC978DF-99C6-4A3B-A9CD-4FE84E646478")]
    public enum ImageFormatType
    {
        mxSBIGType3,
        mxSBIGST4,
        mxPCLynxx,
        mxFITS,
        mxRAW,
        mxTIFF,
        mxJPEG,
        mxPNG,
        mxBMP
    }

    /// <summary>
    /// Numbered 0 to 3 in order, so mxFloatPF is sent as 3.
    /// </summary>
    [Guid("AE162855-5FBB-4DF7-86A5-A47C9E9A024A"), TypeIdentifier("b4955ec7-f7f2-11d2-aa9c-444553540000", "MaxIm.PixelDataFormatType")]
    public enum PixelDataFormatType
    {
        mx8BitPF,
        mx16BitPF,
        mx32BitPF,
        mxFloatPF
    }

    /// <summary>
    /// Handler shape for camera notifications: it receives a single 16-bit event code marked In.
    /// </summary>
    [TypeIdentifier("b4955ec7-f7f2-11d2-aa9c-444553540000", "MaxIm._CameraEvents_NotifyEventHandler")]
    public delegate void _CameraEvents_NotifyEventHandler([In] short EventCode);
}
