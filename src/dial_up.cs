using System;
using System.Runtime.InteropServices;

namespace dial_up_net
{
    /// <summary>
    /// Every member is a static extern import from dial_up.dll, so the class holds no managed state
    /// and the runtime loads the library when a method is first called.
    /// </summary>
    public class dial_up : System.Object
    {
        [DllImport("dial_up.dll", EntryPoint = "get_command")]
        public static extern byte get_command();

        [DllImport("dial_up.dll", EntryPoint = "set_command")]
        public static extern byte set_command(byte cmd);

        [DllImport("dial_up.dll", EntryPoint = "get_status")]
        public static extern byte get_status();

        /// <summary>
        /// With no CharSet given, these strings are marshalled as ANSI, one byte per character.
        /// </summary>
        [DllImport("dial_up.dll", EntryPoint = "set_parameter")]
        public static extern byte set_parameter(string szEntryName, string szUserName, string szPassword, string szDomain);

        [DllImport("dial_up.dll", EntryPoint = "find_window")]
        public static extern byte find_window(string title, byte show_way);


        [DllImport("dial_up.dll", EntryPoint = "start_thread")]
        public static extern byte start_thread();

        [DllImport("dial_up.dll", EntryPoint = "stop_thread")]
        public static extern byte stop_thread();

        /// <summary>
        /// The caller allocates the char array and the native side fills it. The byte-typed len can
        /// report at most 255.
        /// </summary>
        [DllImport("dial_up.dll", EntryPoint = "get_ip")]
        public static extern byte get_ip([Out] char[] ip, out byte len);

        [DllImport("dial_up.dll", EntryPoint = "get_mask")]
        public static extern byte get_mask([Out] char[] mask, out byte len);

        [DllImport("dial_up.dll", EntryPoint = "get_gateway")]
        public static extern byte get_gateway([Out] char[] gateway, out byte len);
        /// <summary>
        /// This follows the same caller-buffer and byte-length pattern as get_ip, get_mask and
        /// get_gateway.
        /// </summary>
        [DllImport("dial_up.dll", EntryPoint = "get_dns")]
        public static extern byte get_dns([Out] char[] dns, out byte len);
    }
}
