/*
 * Stand-in for FocusMax (ProgIDs FocusMax.FocusControl and FocusMax.Focuser, reached late-bound):
 * the focuser position is StandIns.Sim.FocuserPosition; Focus() brings it to Sim.BestFocus, where
 * the half-flux diameter is smallest; the temperature is the weather's (StandIns.Weather).
 */
using System;
using StandIns;

namespace FocusMax
{
    public class FocusControl
    {
        public string Version { get { return "stand-in"; } }
        public double Exposure { get; set; }
        public float FocusRoutineMaxHFD { get; set; }
        public float Temperature { get { return (float)Weather.Get("temperature", 10); } }

        // Pixels.
        public float HalfFluxDiameter { get { return 2 + Math.Abs(Sim.FocuserPosition - Sim.BestFocus) / 100f; } }

        public bool Focus()
        {
            Sim.FocuserPosition = Sim.BestFocus;
            return true;
        }

        public void Move(long position) { Sim.FocuserPosition = (int)position; }
    }

    public class Focuser
    {
        public int Position { get { return Sim.FocuserPosition; } }
    }
}
