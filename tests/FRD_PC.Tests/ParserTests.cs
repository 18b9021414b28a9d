/*
 * Tests write bytes straight into the receive ring buffer and call CMD_MessageFromDevice, which
 * should return true only once a whole frame with a good checksum is there.
 */
using nRS232;
using Xunit;

namespace FRD_PC.Tests
{
    public class ParserTests
    {
        private static void Feed(params byte[] bytes)
        {
            foreach (byte b in bytes)
            {
                cRS232.BUF[cRS232.Head++] = b;
                cRS232.Head %= cRS232.MaxBuffer;
            }
        }

        [Fact]
        public void A_bad_checksum_is_refused_and_the_next_frame_is_read()
        {
            cRS232.RS232_INIT();
            Feed(0x02, 0x14, 0x01, 0x01, 0x00);
            Assert.False(cRS232.CMD_MessageFromDevice());
            // Both good frames fit this checksum: sum the command, length and data bytes, keep the
            // low byte and complement it. Here 0xD3 + 0x02 + 0x00 + 0x64 = 0x139, and 0xFF - 0x39
            // = 0xC6; the 0x00 in the first frame fails this rule.
            Feed(0x02, 0xD3, 0x02, 0x00, 0x64, 0xC6);
            Assert.True(cRS232.CMD_MessageFromDevice());
            Assert.Equal(0xD3, cRS232.CMD_RxBuf[1]);
            Assert.Equal(0x64, cRS232.CMD_RxBuf[4]);
        }

        [Fact]
        public void A_frame_split_across_two_reads_is_read_whole()
        {
            cRS232.RS232_INIT();
            Feed(0x02, 0xE0, 0x02);
            Assert.False(cRS232.CMD_MessageFromDevice());
            Feed(0x03, 0x02, 0x18);
            Assert.True(cRS232.CMD_MessageFromDevice());
            Assert.Equal(3, cRS232.CMD_RxBuf[3]);
            Assert.Equal(2, cRS232.CMD_RxBuf[4]);
        }

        [Fact]
        public void The_checksum_byte_stands_right_after_the_data()
        {
            cRS232.RS232_INIT();
            cRS232.CMD_RxBuf[6] = 0;
            Feed(0x02, 0xD3, 0x02, 0x00, 0x64, 0xC6);
            Assert.True(cRS232.CMD_MessageFromDevice());
            Assert.Equal(0xC6, cRS232.CMD_RxBuf[5]);
            Assert.Equal(0, cRS232.CMD_RxBuf[6]);
        }
    }
}
