/*
 * Runs the libm2k wrapper against M2kSimulator: a vector type, digital pin read-back, power-supply
 * read-back and an SPI transfer whose read bytes must equal the bytes written. M2kSimulator's
 * static fields are shared by every test, so the digital test puts BoardID back to 1 when it ends.
 */
using System.Linq;
using Xunit;

public class LibM2kTests
{
    [Fact]
    public void VectorIHoldsItsElements()
    {
        var v = new VectorI(new[] { 3, 1, 2 });
        v.Insert(1, 7);
        v.Reverse();
        // Trace: {3,1,2} with 7 inserted at index 1 is {3,7,1,2}, and reversed is {2,1,7,3}, so 7
        // ends at index 2.
        Assert.Equal(new[] { 2, 1, 7, 3 }, v.ToArray());
        Assert.Equal(2, v.IndexOf(7));
    }

    [Fact]
    public void DigitalPinsReadBackOutputsAndTheBoardId()
    {
        M2kSimulator.Plugged = true;
        M2kSimulator.BoardID = 5;
        M2kDigital dig = libm2k.m2kOpen().getDigital();
        dig.setDirection(3, DIO_DIRECTION.DIO_OUTPUT);
        dig.setValueRaw(3, DIO_LEVEL.HIGH);
        Assert.Equal(DIO_LEVEL.HIGH, dig.getValueRaw(3));
        dig.setValueRaw(3, DIO_LEVEL.LOW);
        Assert.Equal(DIO_LEVEL.LOW, dig.getValueRaw(3));
        // Pins 12 to 14 are never written here; with BoardID 5 they are expected to read HIGH,
        // LOW, HIGH.
        Assert.Equal(new[] { DIO_LEVEL.HIGH, DIO_LEVEL.LOW, DIO_LEVEL.HIGH }, new uint[] { 12, 13, 14 }.Select(dig.getValueRaw).ToArray());
        // Reset so that later tests see board 1 again.
        M2kSimulator.BoardID = 1;
    }

    [Fact]
    public void PowerSupplyReadsWhatWasPushed()
    {
        M2kPowerSupply ps = libm2k.m2kOpen().getPowerSupply();
        ps.pushChannel(0, 3.3);
        ps.enableChannel(0, true);
        Assert.Equal(3.3, ps.readChannel(0));
    }

    [Fact]
    public void SpiTransferLoopsTheBytesBack()
    {
        var init = new spi_init_param { max_speed_hz = 1000000, mode = spi_mode.SPI_MODE_3, extra = new m2k_spi_init { clock = 1, mosi = 2, miso = 3 } };
        spi_desc desc = libm2k.spi_init(init);
        Assert.Equal(spi_mode.SPI_MODE_3, desc.mode);
        VectorUS samples = libm2k.spi_create_buffer(desc, new byte[] { 0xA5, 0x3C }, 2);
        var read = new byte[2];
        // A result of 0 and read bytes equal to the written ones show the transfer loops MOSI back
        // to MISO.
        Assert.Equal(0, libm2k.spi_write_and_read_samples(desc, samples, read, 2));
        Assert.Equal(new byte[] { 0xA5, 0x3C }, read);
    }
}
