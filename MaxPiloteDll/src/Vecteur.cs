/*
 * One guider calibration, as the CALIBRATION*.bin files hold it: two records a file, [0] for one side
 * of the pier (the azimuths between MinAz and MaxAz) and [1] for the other. MaxIm's guider takes the
 * speeds and the angle; CCDSoft and TheSkyX take the eight calibration vector components.
 */
using System.Runtime.InteropServices;

namespace MaxPiloteDll
{
    [StructLayout(LayoutKind.Sequential)]
    public struct Vecteur
    {
        public double MinAz, MaxAz;
        public float GuiderXSpeed, GuiderYSpeed, GuiderAngle;
        public double CalibrationVectorXPositiveXComponent, CalibrationVectorXPositiveYComponent;
        public double CalibrationVectorXNegativeXComponent, CalibrationVectorXNegativeYComponent;
        public double CalibrationVectorYPositiveXComponent, CalibrationVectorYPositiveYComponent;
        public double CalibrationVectorYNegativeXComponent, CalibrationVectorYNegativeYComponent;
    }
}
