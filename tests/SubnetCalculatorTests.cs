/*
 * Checks the subnet calculator's string results against hand-worked networks. xUnit builds a new
 * class instance for each test, so every test gets a fresh calculator.
 */
using BrimeDex;
using Xunit;

public class SubnetCalculatorTests
{
    SubnetCalculator calc = new SubnetCalculator();

    [Fact]
    public void NormalizesBothFormsAndRejectsBadInput()
    {
        Assert.Equal("192.168.1.7/24", calc.NormalizeAddressInput(" 192.168.1.7/24 "));
        Assert.Equal("192.168.1.7/26", calc.NormalizeAddressInput("192.168.1.7   255.255.255.192"));
        Assert.Equal("error", calc.NormalizeAddressInput("192.168.1.300/24"));
        Assert.Equal("error", calc.NormalizeAddressInput("192.168.1.7/33"));
        Assert.Equal("error", calc.NormalizeAddressInput("192.168.1.7 255.255.256.0"));
        Assert.Equal("false", calc.NormalizeAddressInput("192.168.1.7"));

        Assert.Equal("192.168.1.7 255.255.240.0", calc.NormalizeMaskInput("192.168.1.7/20"));
        Assert.Equal("192.168.1.7 255.255.255.0", calc.NormalizeMaskInput("192.168.1.7  255.255.255.0"));
        Assert.Equal("error", calc.NormalizeMaskInput("192.168.1.7/x"));
    }

    [Fact]
    public void MaskFromPrefixBelowEight()
    {
        Assert.Equal("10.0.0.0 240.0.0.0", calc.NormalizeMaskInput("10.0.0.0/4"));
        Assert.Equal("1.2.3.4 0.0.0.0", calc.NormalizeMaskInput("1.2.3.4/0"));
    }

    [Fact]
    public void NetworkBroadcastRangesAndClass()
    {
        string address = "192.168.1.77/26";

        // A /26 block spans 64 addresses, and 77 falls in 64..127. That gives network .64 and
        // broadcast .127, with usable hosts .65 to .126, so 64 minus 2 = 62.
        Assert.Equal("192.168.1.64/26", calc.GetNetworkCidr(address));
        Assert.Equal("192.168.1.127", calc.FormatDottedAddress(calc.GetBroadcastOctets(address)));
        Assert.Equal("192.168.1.64 - 192.168.1.127", calc.GetNetworkRange(address)[0]);
        Assert.Equal(new[] { "192.168.1.65 - 192.168.1.126", " (62)" }, calc.GetUsableHostRange(address));
        Assert.Equal("C类", calc.GetAddressClass(address));
        Assert.Equal("B类", calc.GetAddressClass("172.16.0.1/12"));
        Assert.Equal("E类地址", calc.GetAddressClass("240.0.0.1/4"));
    }

    [Fact]
    public void BinaryAndHexForms()
    {
        Assert.Equal(" 11000000 10101000 00000001 01001101", calc.ToSpacedBits("192.168.1.77/26"));
        // 192, 168, 1 and 77 are c0, a8, 01 and 4d; each octet is written two digits wide and
        // followed by a space.
        Assert.Equal("c0 a8 01 4d ", calc.ToHexString("192.168.1.77"));
    }

    [Fact]
    public void SplitsByHostCountCarryingIntoTheNextOctet()
    {
        Assert.Equal(new[] { "192.168.1.0/26", "192.168.1.64/26", "192.168.1.128/26", "192.168.1.192/26" },
            calc.SplitIntoSubnets("192.168.1.0/24", 50));
        Assert.Equal(new[] { "10.0.0.0/25", "10.0.0.128/25", "10.0.1.0/25", "10.0.1.128/25" },
            calc.SplitIntoSubnets("10.0.0.0/23", 100));
    }
}
