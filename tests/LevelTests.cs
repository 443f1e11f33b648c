/*
 * Runs level 2 twice: first the winning path, then a retry where the same goods dropped on another
 * zone end in failure.
 */
using Xunit;

public class LevelTests : GameTest
{
    [Fact]
    public void Lv_2()
    {
        Lv_2 lv = Play<Lv_2>();
        Click(lv.d_sdt);
        Use("d2_sdt", "sw2_mk");
        End(lv.menAnim);
        Click(lv.sw_qian);
        End(lv.cgAnim);
        Over(true, "cg");

        lv = Retry<Lv_2>();
        Click(lv.d_sdt);
        Use("d2_sdt", "sw2_blk");
        End(lv.blAnim);
        Over(false, "sb");
    }
}
