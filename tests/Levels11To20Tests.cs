/*
 * Plays each of levels 11 to 20 from the level select along a winning path, then retries it from
 * the result node along a losing path. Each step is a click, a drop of goods from the bar onto a
 * named zone, or the end of a clip. The order matters because End fails unless the clip was
 * already played. Where the scene or a clip would change an object, the test makes that change
 * itself before the next step.
 */
using UnityEngine;
using Xunit;

public class Levels11To20Tests : GameTest
{
    [Fact]
    public void Lv_11()
    {
        Lv_11 lv = Play<Lv_11>();
        Click(lv.d_zd);
        // sw_sq is clicked once to start tiaoAnim and clicked again after that clip ends.
        Click(lv.sw_sq);
        End(lv.tiaoAnim);
        Click(lv.sw_sq);
        Click(lv.sw_qian);
        End(lv.cgAnim);
        Over(true, "cg");
        lv = Retry<Lv_11>();
        Click(lv.d_zd);
        Use("d11_zd", "sw11_sq");
        End(lv.shuAnim);
        Over(false, "sw11_sb");
    }

    [Fact]
    public void Lv_12()
    {
        Lv_12 lv = Play<Lv_12>();
        Click(lv.sw_mei);
        Use("d12_tf", "sw12_tf");
        End(lv.tfAnim);
        Click(lv.d_blj);
        Use("d12_blj", "sw12_ylj");
        End(lv.yljAnim);
        Click(lv.sw_qian1);
        End(lv.cgAnim);
        Over(true, "cg");
        lv = Retry<Lv_12>();
        Click(lv.d_hxb);
        Use("d12_hxb", "sw12_hxb");
        End(lv.hxbAnim);
        Over(false, "sw12_sb");
    }

    [Fact]
    public void Lv_13()
    {
        Lv_13 lv = Play<Lv_13>();
        lv.d_dan.SetActive(false); // scene: hidden
        lv.sw_ma1.offShowGo = new[] { lv.sw_ma }; // scene wiring
        // Three clicks on sw_mj come before mjAnim ends, and End would fail if they had not
        // started it.
        for (int i = 0; i < 3; i++) Click(lv.sw_mj);
        End(lv.mjAnim);
        Click(lv.d_dan);
        Use("d13_dan", "sw13_dan");
        Click(lv.d_ls);
        Use("d13_ls", "sw13_dan2");
        Use("d13_dan2", "sw13_ma");
        Click(lv.sw_qian);
        End(lv.cgAnim);
        Over(true, "cg");
        lv = Retry<Lv_13>();
        Click(lv.sw_qian);
        End(lv.sbAnim);
        Over(false, "sw13_sb");
    }

    [Fact]
    public void Lv_14()
    {
        Lv_14 lv = Play<Lv_14>();
        Click(lv.d_zt);
        Use("d14_zt", "sw14_zt1");
        Click(lv.d_qdq);
        Use("d14_qdq", "sw14_dz");
        // trueBtn is the goods panel's confirm, and ztAnim must be played by the time it is
        // clicked or End fails.
        Click(MenuFrame.Instance.trueBtn);
        End(lv.ztAnim);
        Use("d14_dz", "sw14_dz1");
        End(lv.dzAnim);
        Click(lv.sw_qian);
        End(lv.cgAnim);
        Over(true, "cg");
        lv = Retry<Lv_14>();
        Click(lv.d_qdq);
        Use("d14_qdq", "sw14_dz");
        Click(MenuFrame.Instance.trueBtn);
        // The same drop and confirm, without first using d14_zt on sw14_zt1, lead to psAnim
        // instead of ztAnim.
        End(lv.psAnim);
        Over(false, "sb");
    }

    [Fact]
    public void Lv_15()
    {
        Lv_15 lv = Play<Lv_15>();
        Click(lv.d_hh);
        Use("d15_hh", "sw15_jg");
        End(lv.baoAnim);
        Click(lv.sw_bx);
        End(lv.bxAnim);
        Over(true, "sw15_cg");
        lv = Retry<Lv_15>();
        Click(lv.sw_jg);
        End(lv.jgAnim);
        Over(false, "sb");
    }

    [Fact]
    public void Lv_16()
    {
        Lv_16 lv = Play<Lv_16>();
        Click(lv.d_mj);
        Use("d16_mj", "sw16_px");
        End(lv.mjAnim);
        Over(true, "cg");
        lv = Retry<Lv_16>();
        Click(lv.sw_qian);
        End(lv.sbAnim);
        Over(false, "sw16_sb");
    }

    [Fact]
    public void Lv_17()
    {
        Lv_17 lv = Play<Lv_17>();
        Click(lv.d_hb);
        Use("d17_hb", "sw17_gh");
        End(lv.cgAnim);
        Over(true, "sw17_cg");
        lv = Retry<Lv_17>();
        // With the collider off, Click skips sw_qian's handler but still runs a frame, so sbAnim
        // must have been played by the sw_gh click.
        lv.sw_qian.AddComponent<BoxCollider2D>().enabled = false; // scene: collider off
        Click(lv.sw_gh);
        Click(lv.sw_qian);
        End(lv.sbAnim);
        Over(false, "sw17_sb");
    }

    [Fact]
    public void Lv_18()
    {
        Lv_18 lv = Play<Lv_18>();
        Click(lv.d_swx);
        Click(lv.d_qs);
        Click(lv.d_bz);
        // d18_swq is never picked up directly: it is the item that the d_swx and d_qs pair
        // combines into, as PartTests checks.
        Use("d18_bz", "sw18_lr");
        Use("d18_swq", "sw18_lr");
        End(lv.swqAnim);
        lv.sw_ma.SetActive(false); // swqAnim's clip hides it
        Click(lv.sw_qian);
        End(lv.cgAnim);
        Over(true, "cg");
        lv = Retry<Lv_18>();
        Click(lv.sw_qian);
        End(lv.sbAnim);
        Over(false, "sw18_sb");
    }

    [Fact]
    public void Lv_19()
    {
        Lv_19 lv = Play<Lv_19>();
        Click(lv.d_lt);
        Use("d19_lt", "sw19_ma");
        End(lv.ltAnim);
        lv.sw_ma.SetActive(false); // ltAnim's clip hides it
        // Both paths run Hyg; only the ltAnim step before it differs, and that step decides
        // whether cgAnim or sbAnim follows.
        Hyg(lv);
        End(lv.cgAnim);
        Over(true, "sw19_cg");
        lv = Retry<Lv_19>();
        Hyg(lv);
        End(lv.sbAnim);
        Over(false, "sb");
    }

    /// <summary>
    /// Drops d19_lxc on sw19_xw, then d19_wh and d19_hyg in that order on sw19_sx, ending lxcAnim
    /// and hygAnim; the caller ends the result clip that follows.
    /// </summary>
    static void Hyg(Lv_19 lv)
    {
        Click(lv.d_lxc);
        Use("d19_lxc", "sw19_xw");
        End(lv.lxcAnim);
        Click(lv.d_wh);
        Use("d19_wh", "sw19_sx");
        Click(lv.d_hyg);
        Use("d19_hyg", "sw19_sx");
        End(lv.hygAnim);
    }

    [Fact]
    public void Lv_20()
    {
        Lv_20 lv = Play<Lv_20>();
        Click(lv.sw_bcb);
        Click(lv.d_gp);
        Use("d20_gp", "sw20_kct");
        // gpAnim must be played by the time sw_jcb has been clicked.
        Click(lv.sw_jcb);
        End(lv.gpAnim);
        lv.sw_long.SetActive(false); // gpAnim's clip hides it
        Click(lv.sw_qian);
        End(lv.cgAnim);
        Over(true, "cg");
        lv = Retry<Lv_20>();
        Click(lv.sw_qian);
        End(lv.cfAnim);
        Over(false, "sw20_sb");
    }
}
