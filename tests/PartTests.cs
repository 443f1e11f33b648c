/*
 * Checks single mechanisms outside a full level run: the goods panel, stacking and combining goods
 * in the bar's slots, drops and drags that must do nothing, a linked switch, a timed mover and the
 * pooled click effects. The last test fakes a press through the event system and Input instead of
 * using the level helpers.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class PartTests : GameTest
{
    [Fact]
    public void PickingUpShowsThePanelWithTheGoodsIconAndSoundAndConfirmRunsTheCallBack()
    {
        Lv_3 lv = Play<Lv_3>();
        bool confirmed = false;
        // The callback is set before the pick-up, so the confirm click below must run it.
        MenuFrame.Instance.getCallBack = () => confirmed = true;
        Click(lv.d_ysy);
        Assert.False(lv.d_ysy.activeSelf);
        Assert.True(MenuFrame.Instance.getGoodsPanel.activeSelf);
        Assert.Equal("Goods/d3_ysy", MenuFrame.Instance.getGoodsIcon.sprite.name);
        Assert.Equal("Audio/goods_get", AudioSource.played.Last());
        Assert.Equal("Goods/d3_ysy", MenuFrame.Instance.FindGoods("d3_ysy").icon.sprite.name);
        Click(MenuFrame.Instance.trueBtn);
        Assert.True(confirmed);
        Assert.False(MenuFrame.Instance.getGoodsPanel.activeSelf);
        MenuFrame.Instance.AddGoods("d99_none");
        Assert.False(MenuFrame.Instance.getGoodsPanel.activeSelf);
    }

    [Fact]
    public void SameGoodsStackInOneSlotAndEachUseTakesOne()
    {
        Play<Lv_3>();
        MenuFrame.Instance.AddGoods("d3_ysy");
        MenuFrame.Instance.AddGoods("d3_ysy");
        MenuGoodsItem slot = MenuFrame.Instance.FindGoods("d3_ysy");
        // Two of the same goods share one slot that shows 2. After one use the count text is
        // empty, and after the second the goods are gone and the slot has no Data.
        Assert.Equal("2", slot.num.text);
        Use("d3_ysy", "sw3_ych");
        Assert.Same(slot, MenuFrame.Instance.FindGoods("d3_ysy"));
        Assert.Equal("", slot.num.text);
        Use("d3_ysy", "sw3_ych");
        Assert.False(MenuFrame.Instance.ContainsGoods("d3_ysy"));
        Assert.Null(slot.Data);
    }

    [Fact]
    public void APairCombinesIntoItsItemAndThePartnersSlotIsFreed()
    {
        Lv_18 lv = Play<Lv_18>();
        Click(lv.d_swx);
        Click(lv.d_qs);
        Assert.False(MenuFrame.Instance.ContainsGoods("d18_swx"));
        Assert.False(MenuFrame.Instance.ContainsGoods("d18_qs"));
        // d_swx and d_qs combine into d18_swq in Item1. d18_bz, picked up next, lands in Item0,
        // the slot the pair left free.
        Assert.Equal("Item1", MenuFrame.Instance.FindGoods("d18_swq").name);
        Click(lv.d_bz);
        Assert.Equal("Item0", MenuFrame.Instance.FindGoods("d18_bz").name);
    }

    [Fact]
    public void ADropOutsideTheGoodsZonesLeavesItInTheBar()
    {
        Lv_2 lv = Play<Lv_2>();
        Click(lv.d_sdt);
        Use("d2_sdt", "sw2_qian");
        Use("d2_sdt", "nowhere");
        Assert.True(MenuFrame.Instance.ContainsGoods("d2_sdt"));
        Assert.False(lv.menAnim.MyAnim.played || lv.blAnim.MyAnim.played);
        Assert.False(MenuFrame.Instance.FindGoods("d2_sdt").goods.gameObject.activeSelf);
    }

    [Fact]
    public void GoodsThatAreNotUsedCannotBeDragged()
    {
        Lv_10 lv = Play<Lv_10>();
        MenuFrame.Instance.AddGoods("d10_gef2");
        MenuGoodsItem slot = MenuFrame.Instance.FindGoods("d10_gef2");
        // Begin-drag is sent straight to the slot; for d10_gef2 the copy shown while dragging must
        // stay hidden.
        ExecuteEvents.Execute(slot.gameObject, new PointerEventData(EventSystem.current), ExecuteEvents.beginDragHandler);
        Assert.False(slot.goods.gameObject.activeSelf);
    }

    [Fact]
    public void Lv_8SwitchDrivesTheOtherUntilTheCut()
    {
        Lv_8 lv = Play<Lv_8>();
        // The first click on sw_dz turns sw_fs on. Once jxAnim has ended, a second click leaves
        // sw_fs on, so the link between the two ends with that clip.
        Click(lv.sw_dz);
        Assert.True(lv.sw_fs.isOn);
        Assert.False(lv.sw_fs.offShowGo[0].activeSelf);
        Click(lv.d_jd);
        Use("d8_jd", "sw8_fs");
        End(lv.jxAnim);
        Click(lv.sw_dz);
        Assert.True(lv.sw_fs.isOn);
    }

    [Fact]
    public void Lv_9MoverIsRearmedAfterItsTimeoutAndNotAfterTheLevelCloses()
    {
        Lv_9 lv = Play<Lv_9>();
        // With one point at x 100, the mover is there 0.5 s after the click and back at zero by 2
        // s. After the second click the level is left through the menu, and 2 s later it still
        // stands at x 100.
        Vector3 end = new Vector3(100, 0, 0);
        lv.sw_mz.pointList.Add(end);
        Click(lv.sw_mz);
        Engine.Run(0.5f);
        Assert.Equal(end, lv.sw_mz.transform.localPosition);
        Engine.Run(1.5f);
        Assert.Equal(Vector3.zero, lv.sw_mz.transform.localPosition);
        Click(lv.sw_mz);
        Engine.Run(0.5f);
        Click(lv.menuFrame.menuBtn);
        Click(Find<MenuNode>("MenuNode").homeBtn);
        Engine.Run(2);
        Assert.Equal(end, lv.sw_mz.transform.localPosition);
    }

    static List<ClickEffects> PressOn(GameObject ui)
    {
        // Fakes one press: ui under the pointer at (30, 40) and the button down for one frame; it
        // then returns every ClickEffects on the canvas.
        EventSystem.current.underPointer = new List<GameObject> { ui };
        Input.mousePosition = new Vector3(30, 40, 0);
        Input.buttonDown = true;
        Engine.Frame();
        return OnCanvas().Where(p => p.name == "ClickEffects").Select(p => p.GetComponent<ClickEffects>()).ToList();
    }

    [Fact]
    public void ClickEffectShowsOnlyOverEffectsUiAndAnIdleOneIsReused()
    {
        GameObject ui = new GameObject("ui");
        Assert.Empty(PressOn(ui));
        ui.tag = "Effects";
        Assert.Equal(new Vector3(30, 40, 0), PressOn(ui).Single().transform.localPosition);
        // A second press while the first effect still plays adds another effect.
        Assert.Equal(2, PressOn(ui).Count(p => p.isPlaying));
        Engine.Run(1);
        // After 1 s a press reuses an idle effect instead of adding a third, so there are still
        // two effects and one of them is playing.
        List<ClickEffects> effects = PressOn(ui);
        Assert.Equal(2, effects.Count);
        Assert.Single(effects, p => p.isPlaying);
        // With isInput off, a press starts no effect.
        GameController.Instance.isInput = false;
        Engine.Run(1);
        Assert.DoesNotContain(PressOn(ui), p => p.isPlaying);
    }
}
