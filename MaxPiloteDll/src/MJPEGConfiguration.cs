/*
 * Settings of the observatory's IP camera: the picture's address with its login, and the
 * addresses that switch its infrared light on, off and to manual mode.
 */
namespace MaxPiloteDll
{
    public class MJPEGConfiguration
    {
        public string source = "";
        public string login = "";
        public string password = "";
        public string IRON = "";
        public string IROFF = "";
        public string MODE_MANU = "";
        public bool MODE_JPG;
    }
}
