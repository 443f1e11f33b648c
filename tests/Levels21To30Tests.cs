/*
 * Plays each of levels 21 to 30 along a winning path and then, after a retry from the result node,
 * along a losing path, checking the result image and the unlock level each time. Several tests
 * rename objects, hide or show them, or call a clip event by hand. These steps do what the scene
 * or a clip would do, so that the next click or drop behaves as it does in the game.
 */
using Xunit;

public class Levels21To30Tests : GameTest
{
    [Fact]
    public void Lv_21()
    {
        Lv_21 lv = Play<Lv_21>();
        Click(lv.d_mts);
        Use("d21_mts", "sw21_bw");
        End(lv.mtsAnim);
        Over(true, "sw21_cg");
        lv = Retry<Lv_21>();
        Click(lv.sw_tz);
        End(lv.tzAnim);
        Over(false, "sw21_sb");
    }

    [Fact]
    public void Lv_22()
    {
        Lv_22 lv = Play<Lv_22>();
        Click(lv.sw_dz);
        End(lv.yjAnim);
        // End cleared played, so the assert after this second click shows the click did not start
        // the clip again.
        Click(lv.sw_dz);
        Assert.False(lv.yjAnim.MyAnim.played); // only switching on plays it
        lv.d_xp.SetActive(true); // yjAnim clip shows it
        Click(lv.d_xp);
        Use("d22_xp", "sw22_yj");
        End(lv.cgAnim);
        Over(true, "cg");
        lv = Retry<Lv_22>();
        Click(lv.sw_qian);
        End(lv.sbAnim);
        Over(false, "sw22_sb");
    }

    [Fact]
    public void Lv_23()
    {
        Lv_23 lv = Play<Lv_23>();
        Click(lv.d_ttq);
        Use("d23_ttq", "sw23_mss");
        End(lv.cgAnim);
        Over(true, "cg");
        lv = Retry<Lv_23>();
        Click(lv.sw_fdq);
        End(lv.fdAnim);
        Over(false, "sw23_sb1");
    }

    [Fact]
    public void Lv_24()
    {
        Lv_24 lv = Play<Lv_24>();
        Click(lv.sw_qian);
        End(lv.cgAnim);
        Over(true, "cg");
        lv = Retry<Lv_24>();
        Click(lv.d_rmb);
        Use("d24_rmb", "sw24_ma");
        End(lv.sqAnim);
        Over(false, "sb");
    }

    [Fact]
    public void Lv_25()
    {
        Lv_25 lv = Play<Lv_25>();
        Click(lv.sw_gl);
        End(lv.srAnim);
        Click(lv.sw_ma);
        End(lv.bddAnim);
        Over(true, "cg");
        lv = Retry<Lv_25>();
        Click(lv.sw_qian);
        End(lv.qianAnim);
        Over(false, "sb");
    }

    [Fact]
    public void Lv_26()
    {
        Lv_26 lv = Play<Lv_26>();
        Click(lv.sw_qian);
        End(lv.cgAnim);
        Over(true, "cg");
        lv = Retry<Lv_26>();
        Click(lv.sw_cz);
        End(lv.sbAnim);
        Over(false, "sw26_sb");
    }

    [Fact]
    public void Lv_27()
    {
        Lv_27 lv = Play<Lv_27>();
        // d_jt1 takes the same name as the goods dropped twice below, after both d_jt and d_jt1
        // have been picked up.
        lv.d_jt1.name = "d27_jt"; // scene names
        lv.hk.gameObject.name = "sw27_hk";
        lv.dc.gameObject.name = "sw27_dc";
        Click(lv.sw_left);
        lv.gcAnim.OnEvent1(); // clip event
        Click(lv.d_jt);
        Click(lv.d_jt1);
        Use("d27_jt", "sw27_dc");
        End(lv.ytAnim);
        // Here sw_hp is clicked only after ytAnim ends. In the retry it comes first, with no drop
        // on sw27_dc, and hkAnim is then followed by sqAnim instead of cgAnim.
        Click(lv.sw_hp);
        Use("d27_jt", "sw27_hk");
        End(lv.hkAnim);
        End(lv.cgAnim);
        Over(true, "cg");
        lv = Retry<Lv_27>();
        lv.hk.gameObject.name = "sw27_hk"; // scene name
        Click(lv.sw_hp);
        Click(lv.d_jt);
        Use("d27_jt", "sw27_hk");
        End(lv.hkAnim);
        End(lv.sqAnim);
        Over(false, "sb");
    }

    [Fact]
    public void Lv_28()
    {
        Lv_28 lv = Play<Lv_28>();
        lv.sw_sg.SetActive(false); // scene: hidden
        lv.sw_wan.SetActive(false); // scene: hidden
        Click(lv.d_mj);
        Click(lv.d_xcq);
        Click(lv.d_ykq);
        // All three goods go onto sw28_ma, and the clips then end in the order pmAnim, hjAnim,
        // dsAnim.
        Use("d28_mj", "sw28_ma");
        lv.sw_sg.SetActive(true); // mjAnim clip
        Use("d28_xcq", "sw28_ma");
        lv.sw_wan.SetActive(true); // xcqAnim clip
        Use("d28_ykq", "sw28_ma");
        End(lv.pmAnim);
        End(lv.hjAnim);
        End(lv.dsAnim);
        Over(true, "cg");
        lv = Retry<Lv_28>();
        lv.sw_sg.SetActive(false); // scene: hidden
        // Only d28_ykq is used, with sw_sg hidden, and the same three clips end in a failure.
        Click(lv.d_ykq);
        Use("d28_ykq", "sw28_ma");
        End(lv.pmAnim);
        End(lv.hjAnim);
        End(lv.dsAnim);
        Over(false, "sw28_sb");
    }

    [Fact]
    public void Lv_29()
    {
        Lv_29 lv = Play<Lv_29>();
        Click(lv.sw_qian);
        End(lv.cgAnim);
        Over(true, "cg");
        lv = Retry<Lv_29>();
        Click(lv.sw_bz);
        End(lv.bzAnim);
        Over(false, "sb");
    }

    [Fact]
    public void Lv_30()
    {
        Lv_30 lv = Play<Lv_30>();
        lv.sw_zt.SetActive(false); // scene: hidden
        Click(lv.d_xd);
        Use("d30_xd", "sw30_zt");
        // sw_zt was hidden at the start and Click reaches only active objects, so the steps before
        // this must have shown it again.
        Click(lv.sw_zt);
        End(lv.jsAnim);
        Over(true, "sw30_cg");
        lv = Retry<Lv_30>();
        Click(lv.d_xd);
        // Dropping d30_xd on sw30_ll instead of sw30_zt plays llAnim and fails.
        Use("d30_xd", "sw30_ll");
        End(lv.llAnim);
        Over(false, "sw25_sb2");
    }
}
