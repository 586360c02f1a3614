/*
 * Wraps a native interface library, called by P/Invoke from umFish40.DLL, in a polling API for
 * motors, lamps, inputs, counters, analog and voltage readings and IR keys. FishBase keeps one
 * native handle plus open, halt and message-pumping flags. Most operations check that the
 * interface is open, call the matching native function and turn the shared error value rbFehler
 * into an exception. The wait and pause loops poll the interface, may pump Windows Forms messages,
 * and return early when NotHalt is set or Escape is down. FishDevices adds public Connect and
 * DisConnect and starts, suspends or resumes the threads of registered devices together, so
 * Connect must succeed before any device call.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace FishDevices40
{
    // ***** Exception ******************************
    
    public class FishDevException : System.ApplicationException {
        public FishDevException() {}
        public FishDevException(string message) : base(message) {}
        public FishDevException(string message, Exception inner) : base(message, inner) {}
    }

    // ***** FishDevices ******************************
    
    public class FishDevices : FishBase
    {
        /// <summary>
        /// Holds the DeviceBase objects registered through AddDevice, in registration order; Start,
        /// Resume and Suspend walk it front to back.
        /// </summary>
        System.Collections.ArrayList DeviceList = new System.Collections.ArrayList(32);

        /// <summary>
        /// Opens the USB-style interface by serial number. A FishFaceException from the open is
        /// replaced by a FishDevException with a fixed message, so callers of this class only need
        /// to catch FishDevException.
        /// </summary>
        public void Connect(IFTypen ifTyp, int SerialNr, bool DoEvents)
        {
            try { OpenInterface(ifTyp, SerialNr, DoEvents); }
            catch (FishFaceException) { throw new FishDevException("InterfaceProblem.Connect"); }
        }
        /// <summary>
        /// Defaults DoEvents to true, so the wait loops keep the Windows Forms message queue
        /// running.
        /// </summary>
        public void Connect(IFTypen ifTyp, int SerialNr)
        {
            Connect(ifTyp, SerialNr, true);
        }
        /// <summary>
        /// The Port enum is cast to its integer value and passed on as the COM number.
        /// </summary>
        public void Connect(IFTypen ifTyp, Port ComNr, int AnalogZyklen, bool DoEvents)
        {
            Connect(ifTyp, (int)ComNr, AnalogZyklen, DoEvents);
        }
        /// <summary>
        /// Opens the COM-style interface with the given analog cycle count and applies the same
        /// exception translation as the USB overload.
        /// </summary>
        public void Connect(IFTypen ifTyp, int ComNr, int AnalogZyklen, bool DoEvents)
        {
            try { OpenInterface(ifTyp, ComNr, AnalogZyklen, DoEvents); }
            catch (FishFaceException) { throw new FishDevException("InterfaceProblem.Connect"); }
        }
        public void Connect(IFTypen ifTyp, Port ComNr, int AnalogZyklen)
        {
            Connect(ifTyp, ComNr, AnalogZyklen, true);
        }
        public void Connect(IFTypen ifTyp, int ComNr, int AnalogZyklen)
        {
            Connect(ifTyp, ComNr, AnalogZyklen, true);
        }

        /// <summary>
        /// Shuts the interface down in a fixed order: raise the halt flag, let one pause poll run,
        /// switch every output off, then close the handle.
        /// </summary>
        public void DisConnect()
        {
            // Setting NotHalt first makes every running Pause, Finish, WaitForInput, WaitForChange
            // and WaitForMotor loop return at its next check.
            NotHalt = true;
            // Because NotHalt is already true, Pause returns after its first poll instead of
            // waiting 555 ms. It still throws if the interface is not open, so calling DisConnect
            // twice fails here.
            Pause(555);
            // Writing 0 through Outputs calls rbSetMotors(handle, 0) before the handle is
            // released, which turns off every output bit.
            Outputs = 0;
            CloseInterface();
        }

        /// <summary>
        /// Starts the thread of each registered device whose WithEvents flag is set; devices
        /// without it have their threads left alone.
        /// </summary>
        public void Start()
        {
            int i;
            for (i=0; i<DeviceList.Count; i++)
            {
                DeviceBase db = (DeviceBase)DeviceList[i];
                // Only devices with WithEvents are touched, and the same filter is used in Resume
                // and Suspend.
                if (db.WithEvents)
                    db.deviceThread.Start();
            }
        }
        public void Resume()
        {
            int i;
            for (i=0; i<DeviceList.Count; i++)
            {
                DeviceBase db = (DeviceBase)DeviceList[i];
                if (db.WithEvents)
                    db.deviceThread.Resume();
            }
        }
        /// <summary>
        /// Pauses the event threads of registered devices and then clears the outputs.
        /// </summary>
        public void Suspend()
        {
            int i;
            for (i=0; i<DeviceList.Count; i++)
            {
                DeviceBase db = (DeviceBase)DeviceList[i];
                if (db.WithEvents)
                    db.deviceThread.Suspend();
            }
            // Clearing the outputs after the threads are suspended leaves no output switched on by
            // a suspended device. It throws if the interface is not open.
            Outputs = 0;
        }

        /// <summary>
        /// Registers a device so that Start, Resume and Suspend act on its thread; duplicates are
        /// not filtered.
        /// </summary>
        internal void AddDevice(DeviceBase DeviceObject)
        {
            DeviceList.Add(DeviceObject);
        }
    }


    // ***** FishBase ******************************
    
    public class FishBase
    {
        /// <summary>
        /// Virtual-key code passed to GetAsyncKeyState to test the Escape key.
        /// </summary>
        protected const uint ESCAPE = 27;
        /// <summary>
        /// Error value returned by the native functions. Functions that return int are compared
        /// against its unchecked int cast.
        /// </summary>
        public const uint rbFehler = 0xE0000001;
        /// <summary>
        /// Sleep time in milliseconds between polls in Pause, WaitForInput and WaitForMotor.
        /// </summary>
        protected const uint rbPollInterval = 10; // 10ms

        /// <summary>
        /// Native handle from the last successful open; it is used by every rb call.
        /// </summary>
        private uint iHandle;
        /// <summary>
        /// True between a successful open and CloseInterface; most operations throw a "KeinOpen"
        /// exception while it is false.
        /// </summary>
        private bool FOpen;
        /// <summary>
        /// Halt request checked by all wait loops. It is set by DisConnect or by callers through
        /// NotHalt and cleared on each open.
        /// </summary>
        private bool FNotHalt;
        /// <summary>
        /// When true, the polling methods call Application.DoEvents so a Windows Forms UI stays
        /// responsive while they block.
        /// </summary>
        private bool FDoEvents;

        /// <summary>
        /// Win32 helpers for sleeping, reading the millisecond tick counter and testing whether a
        /// key is down.
        /// </summary>
        [ DllImport("kernel32")]
        protected static extern void Sleep(uint mSek);
        [ DllImport("kernel32")]
        protected static extern uint GetTickCount();
        [ DllImport("user32")]
        protected static extern uint GetAsyncKeyState(uint vKey); 

        /// <summary>
        /// Native entry points. Each takes the handle and returns either a result or rbFehler on
        /// failure.
        /// </summary>
        [DllImport("umFish40.DLL")]
        private static extern uint rbOpenInterfaceUSB(int ifTyp, int SerialNr);
        [DllImport("umFish40.DLL")]
        private static extern uint rbOpenInterfaceCOM(int ifTyp, int ComNr, int AnalogZyklen);
        [DllImport("umFish40.DLL")]
        private static extern uint rbCloseInterface(uint iHandle);  
	
        [DllImport("umFish40.DLL")]
        private static extern int rbGetInput(uint iHandle, int InputNr);
        [DllImport("umFish40.DLL")]
        private static extern int rbGetInputs(uint iHandle);  
        [DllImport("umFish40.DLL")]
        private static extern int rbGetAnalog(uint iHandle, int AnalogNr);  
        [DllImport("umFish40.DLL")]
        private static extern int rbGetIRKey(uint iHandle, int Code, int KeyNr);
        [DllImport("umFish40.DLL")]
        private static extern int rbGetVoltage(uint iHandle, int VoltNr);  
	
        [DllImport("umFish40.DLL")]
        private static extern uint rbSetMotor(uint iHandle, int MotNr, int Dir);  
        [DllImport("umFish40.DLL")]
        private static extern uint rbSetMotorEx(uint iHandle, int MotNr, int Dir, int Speed);  
        [DllImport("umFish40.DLL")]
        private static extern int rbGetMotors(uint iHandle);  
        [DllImport("umFish40.DLL")]
        private static extern uint rbSetMotors(uint iHandle, int MotorStatus);  
        [DllImport("umFish40.DLL")]
        private static extern uint rbSetMotorsEx(uint iHandle, int MotorStatus, int SpeedStatus, int SpeedStatus16);
        [DllImport("umFish40.DLL")]
        private static extern int rbGetModeStatus(uint iHandle, int MotNr);  
        [DllImport("umFish40.DLL")]
        private static extern uint rbSetModeStatus(uint iHandle, int MotNr, int Mode);  
        [DllImport("umFish40.DLL")]
        private static extern uint rbSetLamp(uint iHandle, int LampNr, int OnOff);  
        [DllImport("umFish40.DLL")]
        private static extern uint rbSetLampEx(uint iHandle, int LampNr, int OnOff, int Power);  
        [DllImport("umFish40.DLL")]
        private static extern uint rbRobMotor(uint iHandle, int MotNr, int Dir, int Speed, int ICount);  
        [DllImport("umFish40.DLL")]
        private static extern uint rbRobMotors(uint iHandle, int MotorStatus, uint SpeedStatus, int SpeedStatus16, int ModeStatus);  
	
        [DllImport("umFish40.DLL")]
        private static extern int rbGetCounter(uint iHandle, int CounterNr);  
        [DllImport("umFish40.DLL")]
        private static extern uint rbSetCounter(uint iHandle, int CounterNr, int ICount);  
        [DllImport("umFish40.DLL")]
        private static extern uint rbClearCounters(uint iHandle);

        [DllImport("umFish40.DLL")]
        private static extern uint rbGetActDeviceType(uint iHandle);
        [DllImport("umFish40.DLL")]
        private static extern uint rbGetActDeviceSerialNr(uint iHandle);
        [DllImport("umFish40.DLL")]
        private static extern uint rbGetActDeviceFirmwareNr(uint iHandle);

        // ****************

        public static string Version
        {
            get { return "v4.1.99"; }
        }

        internal void OpenInterface(IFTypen ifTyp, int SerialNr)
        {
            OpenInterface(ifTyp, SerialNr, true);
        }
        /// <summary>
        /// Opens by serial number. On success it switches all outputs off and resets the halt flag,
        /// so a halt left over from an earlier DisConnect does not end the new waits at once.
        /// </summary>
        internal void OpenInterface(IFTypen ifTyp, int SerialNr, bool DoEvents)
        {
            // The handle field is overwritten even when the open fails, but FOpen stays as it was
            // because the throw comes first.
            iHandle = rbOpenInterfaceUSB((int)ifTyp, SerialNr);
            if (iHandle == rbFehler)
                throw new FishFaceException("InterfaceProblem.Open");

            // The result of this reset is not checked, so an open succeeds even if clearing the
            // outputs fails.
            rbSetMotors(iHandle, 0);
            NotHalt = false;
            FOpen = true;
            FDoEvents = DoEvents;
        }
        internal void OpenInterface(IFTypen ifTyp, Port ComNr, int AnalogZyklen)
        {
            OpenInterface(ifTyp, ComNr, AnalogZyklen, true);
        }
        internal void OpenInterface(IFTypen ifTyp, Port ComNr, int AnalogZyklen, bool DoEvents)
        {
            OpenInterface(ifTyp, (int)ComNr, AnalogZyklen, DoEvents);
        }
        internal void OpenInterface(IFTypen ifTyp, int ComNr, int AnalogZyklen)
        {
            OpenInterface(ifTyp, ComNr, AnalogZyklen, true);
        }
        internal void OpenInterface(IFTypen ifTyp, int ComNr, int AnalogZyklen, bool DoEvents)
        {
            // Same sequence as the USB open, using the COM-port entry point and the analog cycle
            // count.
            iHandle = rbOpenInterfaceCOM((int)ifTyp, ComNr, AnalogZyklen);
            if (iHandle == rbFehler)
                throw new FishFaceException("InterfaceProblem.Open");

            rbSetMotors(iHandle, 0);
            NotHalt = false;
            FOpen = true;
            FDoEvents = DoEvents;
        }

        /// <summary>
        /// Closes the handle only if the interface is open, so closing a closed interface is a
        /// no-op.
        /// </summary>
        internal void CloseInterface()
        {
            // If the native close fails, the exception is thrown before FOpen is cleared, and the
            // interface still counts as open.
            if (FOpen && (rbCloseInterface(iHandle) == rbFehler))
                throw new FishFaceException("InterfaceProblem.CloseInterface");
            FOpen = false;
        }

        /// <summary>
        /// Reads type, serial number and firmware word of the connected device. It does not check
        /// FOpen and uses whatever handle is stored.
        /// </summary>
        public DeviceData ActDevice
        {
            get
            {
                DeviceData d = default(DeviceData);
                d.Type = (int)rbGetActDeviceType(iHandle);
                d.SerialNr = (int)rbGetActDeviceSerialNr(iHandle);
                uint w = rbGetActDeviceFirmwareNr(iHandle);
                d.Firmware = String.Format("{0}.{1:00}.{2:00}.{3:00}", (w & 0xFF000000) >> 24, (w & 0xFF0000) >> 16, (w & 0xFF00) >> 8, (w & 0xFF));
                // Converting the type to the IFTypen enum gives the member name, or the plain
                // number if no member has that value.
                d.Name = Convert.ToString((IFTypen)d.Type);
                return d;
            }
        }

        /// <summary>
        /// Setting this to true makes every wait loop return at its next check. It is reset to
        /// false on each successful open.
        /// </summary>
        public bool NotHalt
        {
            get { return FNotHalt; }
            set { FNotHalt = value; }
        }

        /// <summary>
        /// True while GetAsyncKeyState reports a nonzero state for Escape; the wait loops use the
        /// same test.
        /// </summary>
        public bool ESC
        {
            get { return (GetAsyncKeyState(ESCAPE) != 0); }
        }

        /// <summary>
        /// Waits mSek milliseconds while polling the interface. It returns early on halt or Escape
        /// and throws if the interface reports an error.
        /// </summary>
        public void Pause(int mSek)
        {
            if (!FOpen)
                throw new FishFaceException("KeinOpen.Pause");

            // Elapsed time is computed as an unsigned difference, so it stays correct when the
            // tick counter wraps. For example, a start of 4294967290 and a later tick of 10 give
            // 16.
            uint Now = GetTickCount();
            
            do
            {
                if (FDoEvents)
                    Application.DoEvents();

                // Reading all inputs here is used only to detect a failed interface during the
                // wait; the value itself is discarded.
                if (rbGetInputs(iHandle) == unchecked((int)rbFehler))
                    throw new FishFaceException("InterfaceProblem.Pause");

                // Halt and Escape are checked after the interface poll and before sleeping. The
                // loop body always runs at least once, so Pause(0) still polls once.
                if (FNotHalt || (GetAsyncKeyState(ESCAPE) != 0))
                    return;

                Sleep(rbPollInterval);
            }
            while ((GetTickCount() - Now) < mSek);
        }

        /// <summary>
        /// Checks only halt and Escape, because input number 0 skips the input test.
        /// </summary>
        public bool Finish()
        {
            return Finish(0);
        }
        public bool Finish(Inp InputNr)
        {
            return Finish((int)InputNr);
        }
        /// <summary>
        /// Non-blocking check for a loop condition. It returns true on halt or Escape, or when
        /// InputNr is positive and that input reads 1.
        /// </summary>
        public bool Finish(int InputNr)
        {
            if (FDoEvents)
                Application.DoEvents();

            if (!FOpen)
                throw new FishFaceException("KeinOpen.Finish");

            // Halt and Escape are tested before the interface poll, so they return true even if
            // the interface would report an error.
            if (FNotHalt || (GetAsyncKeyState(ESCAPE) != 0))
                return true;
            
            if (rbGetInputs(iHandle) == unchecked((int)rbFehler))
                throw new FishFaceException("InterfaceProblem.Finish");

            // Input numbers of 0 or below disable the input test.
            if (InputNr>0 && GetInput(InputNr))
                return true;

            return false;            
        }

        public bool Finish(IRCode Code, IRKeys KeyNr)
        {
            return Finish((int)Code, (int)KeyNr);
        }
        /// <summary>
        /// Same as the input form but ends on the given IR code and key. The key is always tested;
        /// there is no value that skips it.
        /// </summary>
        public bool Finish(int Code, int KeyNr)
        {
            if (FDoEvents)
                Application.DoEvents();

            if (!FOpen)
                throw new FishFaceException("KeinOpen.Finish");

            if (FNotHalt || (GetAsyncKeyState(ESCAPE) != 0))
                return true;

            if (rbGetInputs(iHandle) == unchecked((int)rbFehler))
                throw new FishFaceException("InterfaceProblem.Finish");

            if (GetIRKey(Code, KeyNr))
                return true;

            return false;
        }

        internal void WaitForInput(Inp InputNr)
        {
            WaitForInput((int)InputNr);
        }
        internal void WaitForInput(int InputNr)
        {
            WaitForInput(InputNr, true);
        }

        internal void WaitForInput(Inp InputNr, bool OnOff)
        {
            WaitForInput((int)InputNr, OnOff);
        }
        /// <summary>
        /// Blocks until the input reads OnOff, or until halt or Escape. The condition is checked
        /// only at the end of each pass, so it always sleeps one poll interval first.
        /// </summary>
        internal void WaitForInput(int InputNr, bool OnOff)
        {
            if (!FOpen)
                throw new FishFaceException("KeinOpen.WaitForInput");

            // Each pass checks halt and Escape, confirms the interface responds, sleeps, then
            // pumps messages. GetInput pumps messages again when DoEvents is enabled.
            do
            {
                if (FNotHalt || (GetAsyncKeyState(ESCAPE) != 0))
                    return;

                if (rbGetInputs(iHandle) == unchecked((int)rbFehler))
                    throw new FishFaceException("InterfaceProblem.WaitForInput");

                Sleep(rbPollInterval);
                if (FDoEvents)
                    Application.DoEvents();
            }
            while (GetInput(InputNr) != OnOff);
        }

        internal void WaitForInput(IRCode Code, IRKeys KeyNr)
        {
            WaitForInput((int)Code, (int)KeyNr);
        }
        internal void WaitForInput(int Code, int KeyNr)
        {
            WaitForInput(Code, KeyNr, true);
        }

        internal void WaitForInput(IRCode Code, IRKeys KeyNr, bool OnOff)
        {
            WaitForInput((int)Code, (int)KeyNr, OnOff);
        }
        /// <summary>
        /// The IR-key version of the wait, which ends when GetIRKey returns OnOff.
        /// </summary>
        internal void WaitForInput(int Code, int KeyNr, bool OnOff)
        {
            if (!FOpen)
                throw new FishFaceException("KeinOpen.WaitForInput");

            do
            {
                if (FNotHalt || (GetAsyncKeyState(ESCAPE) != 0))
                    return;

                if (rbGetInputs(iHandle) == unchecked((int)rbFehler))
                    throw new FishFaceException("InterfaceProblem.WaitForInput");

                Sleep(rbPollInterval);
                if (FDoEvents)
                    Application.DoEvents();
            }
            while (GetIRKey(Code, KeyNr) != OnOff);
        }

        internal void WaitForChange(Inp InputNr, int NrOfChanges)
        {
            WaitForChange((int)InputNr, NrOfChanges);
        }
        internal void WaitForChange(int InputNr, int NrOfChanges)
        {
            WaitForChange(InputNr, NrOfChanges, 0);
        }

        internal void WaitForChange(Inp InputNr, int NrOfChanges, Inp TermInputNr)
        {
            WaitForChange((int)InputNr, NrOfChanges, (int)TermInputNr);
        }
        /// <summary>
        /// Resets the counter of InputNr to 0, then spins until it reaches NrOfChanges. It ends
        /// early on halt, Escape, or when a positive TermInputNr reads 1.
        /// </summary>
        internal void WaitForChange(int InputNr, int NrOfChanges, int TermInputNr)
        {
            if (!FOpen)
                throw new FishFaceException("KeinOpen.WaitForChange");

            // Resetting first means only changes after the call are counted. The result of the
            // reset is not checked.
            rbSetCounter(iHandle, InputNr, 0);
            // A NrOfChanges of 0 or less returns at once, because the fresh counter of 0 is not
            // below it. This loop has no Sleep and polls continuously.
            while (rbGetCounter(iHandle, InputNr) < NrOfChanges)
            {
                if (FNotHalt || (GetAsyncKeyState(ESCAPE) != 0))
                    return;
                // A TermInputNr of 0, the default from the shorter overloads, disables the
                // termination input.
                if ((TermInputNr > 0) && GetInput(TermInputNr))
                    return;

                if (rbGetInputs(iHandle) == unchecked((int)rbFehler))
                    throw new FishFaceException("InterfaceProblem.WaitForChange");

                if (FDoEvents)
                    Application.DoEvents();
            }
        }

        /// <summary>
        /// Waits for a motor to finish its current mode, up to mSek milliseconds. Ende means it
        /// finished, NotHalt or ESC means it was stopped, and Time means the timeout ran out.
        /// </summary>
        internal Wait WaitForMotor(int mSek, int MotorNr)
        {
            if (!FOpen)
                throw new FishFaceException("KeinOpen.WaitForMotor");

            // Absolute deadline in ticks. The loop condition treats mSek == 0 as no timeout, so
            // only mode status, halt or Escape end that wait.
            uint Done = (GetTickCount() + Convert.ToUInt32(mSek));
            do
            {
                // The mode status is checked before halt, so a motor that has already finished
                // reports Ende even while a halt is pending.
                if (rbGetModeStatus(iHandle, MotorNr) == 0)
                    return Wait.Ende;

                // On halt or Escape only this motor is stopped, by setting its direction to 0,
                // before returning.
                if (FNotHalt || (GetAsyncKeyState(ESCAPE) != 0))
                    rbSetMotor(iHandle, MotorNr, 0);
                
                // NotHalt takes precedence over Escape when both hold.
                if (FNotHalt)
                    return Wait.NotHalt;
                
                if (GetAsyncKeyState(ESCAPE) != 0)
                    return Wait.ESC;
                
                if (FDoEvents)
                    Application.DoEvents();
                
                Sleep(rbPollInterval);
                
                if (rbGetInputs(iHandle) == unchecked((int)rbFehler))
                    throw new FishFaceException("InterfaceProblem.WaitForMotor");
            }
            while ((mSek == 0) || (Done > GetTickCount()));

            // Reached only when a nonzero mSek has passed without the motor finishing. The motor
            // is left running.
            return Wait.Time;
        }

        internal int GetAnalog(Inp AnalogNr)
        {
            return GetAnalog((int)AnalogNr);
        }
        /// <summary>
        /// Returns the raw native reading. Only the rbFehler value is treated as an error, and no
        /// range is checked.
        /// </summary>
        internal int GetAnalog(int AnalogNr)
        {
            if (FDoEvents)
                Application.DoEvents();

            if (!FOpen)
                throw new FishFaceException("KeinOpen.GetAnalog");

            int r = rbGetAnalog(iHandle, AnalogNr);
            if (r == unchecked((int)rbFehler))
                throw new FishFaceException("InterfaceProblem.GetAnalog");

            return r;
        }
        /// <summary>
        /// Same result as GetAnalog, with the same open check and error handling.
        /// </summary>
        internal int GetAnalogPur(int AnalogNr)
        {
            return GetAnalog(AnalogNr);
        }

        internal int GetCounter(Inp InputNr)
        {
            return GetCounter((int)InputNr);
        }
        /// <summary>
        /// Returns the current count for the input. Negative or large values pass through unless
        /// they equal the error value.
        /// </summary>
        internal int GetCounter(int InputNr)
        {
            if (!FOpen)
                throw new FishFaceException("KeinOpen.GetCounter");

            int r = rbGetCounter(iHandle, InputNr);
            if (r == unchecked((int)rbFehler))
                throw new FishFaceException("InterfaceProblem.ClearCounter");

            return r;
        }

        /// <summary>
        /// Sets one counter to 0; ClearCounters below resets all counters with a single native
        /// call.
        /// </summary>
        internal void ClearCounter(int InputNr)
        {
            if (!FOpen)
                throw new FishFaceException("KeinOpen.ClearCounter");

            if (rbSetCounter(iHandle, InputNr, 0) == rbFehler)
                throw new FishFaceException("InterfaceProblem.ClearCounter");
        }

        internal void ClearCounters()
        {
            if (!FOpen)
                throw new FishFaceException("KeinOpen.ClearCounters");

            if (rbClearCounters(iHandle) == rbFehler)
                throw new FishFaceException("InterfaceProblem.ClearCounters");
        }

        internal bool GetInput(Inp InputNr)
        {
            return GetInput((int)InputNr);
        }
        /// <summary>
        /// Only a native result of exactly 1 counts as on. Any other value except the error value
        /// counts as off.
        /// </summary>
        internal bool GetInput(int InputNr)
        {
            if (FDoEvents)
                Application.DoEvents();

            if (!FOpen)
                throw new FishFaceException("KeinOpen.GetInput");

            int r = rbGetInput(iHandle, InputNr);
            if (r == unchecked((int)rbFehler))
                throw new FishFaceException("InterfaceProblem.GetInput");

            if (r != 1)
                return false;
            else
                return true;
        }
        /// <summary>
        /// Returns the raw input word from the native library. Here the open check comes before
        /// message pumping, unlike GetInput.
        /// </summary>
        internal int GetInputs()
        {
            if (!FOpen)
                throw new FishFaceException("KeinOpen.GetInputs");
            if (FDoEvents)
                Application.DoEvents();

            int r = rbGetInputs(iHandle);
            if (r == unchecked((int)rbFehler))
                throw new FishFaceException("InterfaceProblem.GetInputs");

            return r;
        }

        internal bool GetIRKey(IRCode Code, IRKeys KeyNr)
        {
            return GetIRKey((int)Code, (int)KeyNr);
        }
        /// <summary>
        /// Like GetInput, true only when the native result is exactly 1 for the given code and key.
        /// </summary>
        internal bool GetIRKey(int Code, int KeyNr)
        {
            if (FDoEvents)
                Application.DoEvents();

            if (!FOpen)
                throw new FishFaceException("KeinOpen.GetIRKey");

            int r = rbGetIRKey(iHandle, Code, KeyNr);
            if (r == unchecked((int)rbFehler))
                throw new FishFaceException("InterfaceProblem.GetIRKey");

            if (r != 1)
                return false;
            else
                return true;
        }

        internal int GetVoltage(Inp VoltNr)
        {
            return GetVoltage((int)VoltNr);
        }
        /// <summary>
        /// Returns the native voltage reading for VoltNr unchanged, after the open and error
        /// checks.
        /// </summary>
        internal int GetVoltage(int VoltNr)
        {
            if (FDoEvents)
                Application.DoEvents();

            if (!FOpen)
                throw new FishFaceException("KeinOpen.GetVoltage");

            int r = rbGetVoltage(iHandle, VoltNr);
            if (r == unchecked((int)rbFehler))
                throw new FishFaceException("InterfaceProblem.GetVoltage");

            return r;
        }

        /// <summary>
        /// Reads or writes the whole output word through rbGetMotors and rbSetMotors. Writing 0
        /// turns every output off, which DisConnect and Suspend rely on.
        /// </summary>
        internal int Outputs
        {
            get
            {
                if (!FOpen)
                    throw new FishFaceException("KeinOpen.Outputs");

                int r = rbGetMotors(iHandle);
                if (r == unchecked((int)rbFehler))
                    throw new FishFaceException("InterfaceProblem.Outputs");

                return r;
            }
            set
            {
                if (!FOpen)
                    throw new FishFaceException("KeinOpen.Outputs");

                uint r = rbSetMotors(iHandle, value);
                if (r == rbFehler)
                    throw new FishFaceException("InterfaceProblem.Outputs");
            }
        }

        /// <summary>
        /// Same effect as writing 0 to Outputs, except it pumps no messages and uses its own
        /// exception message.
        /// </summary>
        internal void ClearMotors()
        {
            if (!FOpen)
                throw new FishFaceException("KeinOpen.ClearMotors");

            if (rbSetMotors(iHandle, 0) == rbFehler)
                throw new FishFaceException("InterfaceProblem.ClearMotors");
        }

        /// <summary>
        /// Sets the counter of InputNr to ICount, where ClearCounter always sets it to 0.
        /// </summary>
        internal void SetCounter(Inp InputNr, int ICount)
        {
            SetCounter((int)InputNr, ICount);
        }
        internal void SetCounter(int InputNr, int ICount)
        {
            if (!FOpen)
                throw new FishFaceException("KeinOpen.SetCounter");

            if (rbSetCounter(iHandle, InputNr, ICount) == rbFehler)
                throw new FishFaceException("InterfaceProblem.SetCounter");
        }

        internal void SetLamp(Out LampNr, Dir OnOff)
        {
            SetLamp((int)LampNr, (int)OnOff);
        }
        /// <summary>
        /// Uses a power value of 7 when no power is given.
        /// </summary>
        internal void SetLamp(int LampNr, int OnOff)
        {
            SetLamp(LampNr, OnOff, 7);
        }

        internal void SetLamp(Out LampNr, Dir OnOff, int Power)
        {
            SetLamp((int)LampNr, (int)OnOff, Power);
        }
        /// <summary>
        /// All SetLamp overloads end here and use rbSetLampEx, passing the power through unchecked.
        /// </summary>
        internal void SetLamp(int LampNr, int OnOff, int Power)
        {
            if (FDoEvents)
                Application.DoEvents();

            if (!FOpen)
                throw new FishFaceException("KeinOpen.SetLamp");

            if (rbSetLampEx(iHandle, LampNr, OnOff, Power) == rbFehler)
                throw new FishFaceException("InterfaceProblem.SetLamp");
        }

        internal void SetMotor(Out MotorNr, Dir Direction, Speed Speed, int ICount)
        {
            SetMotor((int)MotorNr, (int)Direction, (int)Speed, ICount);
        }
        /// <summary>
        /// With a count, the motor call goes through rbRobMotor, which also takes ICount.
        /// </summary>
        internal void SetMotor(int MotorNr, int Direction, int Speed, int ICount)
        {
            if (FDoEvents)
                Application.DoEvents();

            if (!FOpen)
                throw new FishFaceException("KeinOpen.SetMotor");

            if (rbRobMotor(iHandle, MotorNr, Direction, Speed, ICount) == rbFehler)
                throw new FishFaceException("InterfaceProblem.SetMotor");
        }

        internal void SetMotor(Out MotorNr, Dir Direction, Speed Speed)
        {
            SetMotor((int)MotorNr, (int)Direction, (int)Speed);
        }
        /// <summary>
        /// Without a count, speed is set through rbSetMotorEx.
        /// </summary>
        internal void SetMotor(int MotorNr, int Direction, int Speed)
        {
            if (FDoEvents)
                Application.DoEvents();

            if (!FOpen)
                throw new FishFaceException("KeinOpen.SetMotor");

            if (rbSetMotorEx(iHandle, MotorNr, Direction, Speed) == rbFehler)
                throw new FishFaceException("InterfaceProblem.SetMotor");
        }

        internal void SetMotor(Out MotorNr, Dir Direction)
        {
            SetMotor((int)MotorNr, (int)Direction);
        }
        /// <summary>
        /// With direction only, rbSetMotor is called with no speed.
        /// </summary>
        internal void SetMotor(int MotorNr, int Direction)
        {
            if (FDoEvents)
                Application.DoEvents();

            if (!FOpen)
                throw new FishFaceException("KeinOpen.SetMotor");

            if (rbSetMotor(iHandle, MotorNr, Direction) == rbFehler)
                throw new FishFaceException("InterfaceProblem.SetMotor");
        }

        /// <summary>
        /// Sets all motors at once. SpeedStatus is cast to uint because rbRobMotors declares it
        /// unsigned, so negative values keep their bit pattern.
        /// </summary>
        internal void SetMotors(int MotorStatus, int SpeedStatus, int SpeedStatus16, int ModeStatus)
        {
            if (FDoEvents)
                Application.DoEvents();

            if (!FOpen)
                throw new FishFaceException("KeinOpen.SetMotors");

            if (rbRobMotors(iHandle, MotorStatus, (uint)SpeedStatus, SpeedStatus16, ModeStatus) == rbFehler)
                throw new FishFaceException("InterfaceProblem.SetMotors");
        }

        /// <summary>
        /// Sets all motors at once through rbSetMotorsEx, without a mode word.
        /// </summary>
        internal void SetMotors(int MotorStatus, int SpeedStatus, int SpeedStatus16)
        {
            if (FDoEvents)
                Application.DoEvents();

            if (!FOpen)
                throw new FishFaceException("KeinOpen.SetMotors");

            if (rbSetMotorsEx(iHandle, MotorStatus, SpeedStatus, SpeedStatus16) == rbFehler)
                throw new FishFaceException("InterfaceProblem.SetMotors");
        }

        /// <summary>
        /// Writes the motor status word alone. Unlike the Outputs setter, it also pumps messages
        /// first when DoEvents is enabled.
        /// </summary>
        internal void SetMotors(int MotorStatus)
        {
            if (FDoEvents)
                Application.DoEvents();

            if (!FOpen)
                throw new FishFaceException("KeinOpen.SetMotors");

            if (rbSetMotors(iHandle, MotorStatus) == rbFehler)
                throw new FishFaceException("InterfaceProblem.SetMotors");
        }
    }

    #pragma warning restore 1591
}
