using dial_up_net;
using Xunit;

public class dial_up_tests
{
    /// <summary>
    /// Posts the command and polls every 5 ms, with no timeout, until get_command reads 0 again.
    /// </summary>
    static void run(byte cmd)
    {
        dial_up.set_command(cmd);
        while (dial_up.get_command() != 0)
            System.Threading.Thread.Sleep(5);
    }

    [Fact]
    public void dials_an_entry_through_the_worker_and_hangs_up()
    {
        var ip = new char[16];
        Assert.Equal(1, dial_up.start_thread());
        dial_up.set_parameter("lo", "", "", "");
        run(1);
        Assert.Equal(1, dial_up.get_status());
        Assert.Equal(1, dial_up.get_ip(ip, out byte len));
        Assert.Equal("127.0.0.1", new string(ip, 0, len));
        run(2);
        Assert.Equal(0, dial_up.get_status());
        Assert.Equal(0, dial_up.get_ip(ip, out len));
        Assert.Equal(1, dial_up.stop_thread());
    }
}
