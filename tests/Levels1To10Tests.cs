/*
 * Plays each of levels 1 and 3 to 10 from the level select along a winning path, then retries it
 * along a losing path, checking the result image and the unlock level after each. Where the scene
 * or a clip would change an object, the test makes that change itself.
 */
using Xunit;

public class Levels1To10Tests : GameTest
{
    [Fact]
    public void Lv_1()
    {
        Lv_1 lv = Play<Lv_1>();
        Click(lv.sw_qian);
        End(lv.cgAnim);
        // On success Over expects CurLevel plus one, so 2 when the current level is 1; Retry
        // records the unlock level as the scene opens, and the failure at the end must leave that
        // value unchanged.
        Over(true, "cg");
        lv = Retry<Lv_1>();
        Click(lv.sw_yl);
        End(lv.ylAnim);
        Over(false, "sb");
    }

    [Fact]
    public void Lv_3()
    {
        Lv_3 lv = Play<Lv_3>();
        Click(lv.d_ysy);
        Use("d3_ysy", "sw3_ych");
        End(lv.ysyAnim);
        Over(true, "sw3_cg");
        lv = Retry<Lv_3>();
        Click(lv.sw_qian);
        End(lv.nqAnim);
        Over(false, "sb");
    }

    [Fact]
    public void Lv_4()
    {
        Lv_4 lv = Play<Lv_4>();
        Click(lv.d_xcq);
        Use("d4_xcq", "sw4_lj");
        End(lv.tjAnim);
        // d4_xcq is picked up once but dropped twice: on sw4_lj for tjAnim, then on sw4_lj1 for
        // xcqAnim.
        Use("d4_xcq", "sw4_lj1");
        End(lv.xcqAnim);
        Click(lv.sw_qian);
        End(lv.cgAnim);
        Over(true, "cg");
        lv = Retry<Lv_4>();
        Click(lv.sw_ma);
        End(lv.sbAnim);
        Over(false, "sb");
    }

    [Fact]
    public void Lv_5()
    {
        Lv_5 lv = Play<Lv_5>();
        // Clicks every object in yfList, in list order.
        lv.yfList.ForEach(Click);
        Click(lv.d_gz);
        Use("d5_gz", "sw5_cl");
        End(lv.cgtAnim);
        End(lv.cgAnim);
        Over(true, "cg");
        lv = Retry<Lv_5>();
        lv.yfList.ForEach(Click);
        // Clicking sw_cl before the drop is the only difference from the winning path, and it
        // turns the second clip from cgAnim into shAnim.
        Click(lv.sw_cl);
        Click(lv.d_gz);
        Use("d5_gz", "sw5_cl");
        End(lv.cgtAnim);
        End(lv.shAnim);
        Over(false, "sw5_sb");
    }

    [Fact]
    public void Lv_6()
    {
        Lv_6 lv = Play<Lv_6>();
        Click(lv.d_jd);
        Use("d6_jd", "sw6_lt");
        End(lv.jdAnim);
        Click(lv.sw_qian);
        End(lv.cgAnim);
        Over(true, "cg");
        lv = Retry<Lv_6>();
        Click(lv.sw_lt);
        End(lv.ltAnim);
        Over(false, "sb");
    }

    [Fact]
    public void Lv_7()
    {
        Lv_7 lv = Play<Lv_7>();
        lv.sheAnim.Play(); // the scene autoplays it
        Click(lv.d_bz);
        Use("d7_bz", "sw7_she");
        End(lv.bzAnim);
        // Ending bzAnim must hide the object that carries sheAnim.
        Assert.False(lv.sheAnim.gameObject.activeSelf);
        Click(lv.sw_qian);
        End(lv.cgAnim);
        Over(true, "cg");
        lv = Retry<Lv_7>();
        lv.sheAnim.Play(); // the scene autoplays it
        // Left alone, the end of sheAnim is enough to fail the level.
        End(lv.sheAnim);
        Over(false, "sb");
    }

    [Fact]
    public void Lv_8()
    {
        Lv_8 lv = Play<Lv_8>();
        Click(lv.sw_dz);
        Click(lv.d_jd);
        Use("d8_jd", "sw8_fs");
        End(lv.jxAnim);
        Click(lv.sw_qian);
        End(lv.cgAnim);
        Over(true, "cg");
        lv = Retry<Lv_8>();
        Click(lv.sw_sy);
        End(lv.stAnim);
        Over(false, "sw8_sb");
    }

    [Fact]
    public void Lv_9()
    {
        Lv_9 lv = Play<Lv_9>();
        Click(lv.d_qg);
        Use("d9_qg", "sw9_mz");
        End(lv.qgAnim);
        // cgAnim follows qgAnim with no input between them.
        End(lv.cgAnim);
        Over(true, "cg");
        lv = Retry<Lv_9>();
        Click(lv.d_jd);
        Use("d9_jd", "sw9_mz");
        End(lv.jdAnim);
        Over(false, "sw9_sb");
    }

    [Fact]
    public void Lv_10()
    {
        Lv_10 lv = Play<Lv_10>();
        Click(lv.d_ykq);
        Use("d10_ykq", "sw10_pm");
        End(lv.pmAnim);
        lv.sw_ma.SetActive(false); // pmAnim's clip hides it
        Click(lv.d_gef);
        Use("d10_gef", "sw10_sf");
        End(lv.cgAnim);
        Over(true, "sw10_cg");
        lv = Retry<Lv_10>();
        // Without the pmAnim step first, the same drop on sw10_sf plays sfAnim and fails.
        Click(lv.d_gef);
        Use("d10_gef", "sw10_sf");
        End(lv.sfAnim);
        Over(false, "sw10_sb");
    }
}
