// Stand-in for SharpDX.DirectInput, the DirectInput keyboard and joystick API (Windows only, not to
// be had here): the members the engineering streaming window calls. No device is attached: device
// enumeration finds none and the keyboard reports no key pressed.
using System;
using System.Collections.Generic;

namespace SharpDX.DirectInput
{
    public enum DeviceType
    {
        Joystick = 4,
        Gamepad = 5
    }

    [Flags]
    public enum DeviceEnumerationFlags
    {
        AttachedOnly = 1
    }

    /// <summary>
    /// Keyboard scan codes.
    /// </summary>
    public enum Key
    {
        W = 17,
        A = 30,
        S = 31,
        D = 32,
        LeftShift = 42
    }

    public class DeviceInstance
    {
        public Guid InstanceGuid { get; set; }
    }

    public class DirectInput
    {
        public IList<DeviceInstance> GetDevices(DeviceType deviceType, DeviceEnumerationFlags flags)
        {
            return new List<DeviceInstance>();
        }
    }

    public abstract class Device
    {
        public void Acquire()
        {
        }

        public void Unacquire()
        {
        }

        public void Poll()
        {
        }
    }

    public class JoystickState
    {
        public int X { get; set; }
        public int Y { get; set; }
    }

    public class Joystick : Device
    {
        public Joystick(DirectInput directInput, Guid deviceGuid)
        {
        }

        public JoystickState GetCurrentState()
        {
            return new JoystickState();
        }
    }

    public class KeyboardState
    {
        public bool IsPressed(Key key)
        {
            return false;
        }
    }

    public class Keyboard : Device
    {
        public Keyboard(DirectInput directInput)
        {
        }

        public KeyboardState GetCurrentState()
        {
            return new KeyboardState();
        }
    }
}
