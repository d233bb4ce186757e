/*
 * These tests pin down the rules the jobs rest on: refusals and red warnings when money, gas or
 * workers run short, reuse of construction menu elements, and the arithmetic of generation and
 * hiring. They also cover the upgrade panel, the confirmation window and price growth of land
 * sales, and the refine timer bar. Some tests set fields or call component methods directly to fix
 * a state that taps alone would reach only slowly or by chance.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

//The rules that the jobs rest on
public class RuleTests : SceneTest
{
    [Fact]
    public void PurchaseRefusedWhenMoneyOrGasIsShort()
    {
        player.money = 50;
        // With 50 money the market cannot be paid. The build is refused and the resources text
        // turns red.
        Run("tap insidePlace", "tap element");
        Assert.Null(Host.Find("market"));
        Assert.Equal(Color.red, Get<Text>("resources").color);
        Run("tap insideSale");
        Assert.Null(Host.Find("insideLand"));
        Assert.Equal(Color.red, Get<TextMesh>("insideSale").color);
        Assert.Equal(50, player.money);
        player.money = 1000;
        player.gas = 1;
        // Money alone is not enough: with 1 gas the build is refused and nothing is charged.
        Run("tap insidePlace", "tap element");
        Assert.Null(Host.Find("market"));
        Assert.Equal(1000, player.money);
        Assert.Equal(1, player.gas);
        player.gas = 10;
        Run("tap insidePlace", "tap element", "wait 3.1", "tap market");
        player.money = 150;
        // The upgrade costs 200, so 150 is refused and the market stays at stage 1.
        Run("tap upgrade", "wait 3.2");
        Assert.Equal(1, Get<Building>("market").stage);
        player.money = 50;
        // Destroying costs 100, so with 50 it is refused.
        Run("tap destroy");
        Assert.NotNull(Host.Find("market"));
        Assert.Equal(50, player.money);
    }

    [Fact]
    public void MenuReusesElementsSpawnsMoreAndRemovesLeftovers()
    {
        Builder builder = GameController.instance.builder;
        BuildingOutElement first = builder.menuElements[0];
        Run("tap insidePlace");
        // The inside zone needs two elements, so a second one is spawned next to the first.
        BuildingOutElement spawned = builder.menuElements[1];
        Run("tap outsidePlace");
        // The outside zone has one building, so the extra element is destroyed and removed from
        // the list.
        Assert.Equal(new[] { first }, builder.menuElements);
        Assert.True(spawned == null);
        Assert.Equal(new[] { "Drill" }, Texts("title"));
        Run("tap insidePlace");
        Assert.Same(first, builder.menuElements[0]);
        Assert.Equal(new[] { "Market", "Factory" }, Texts("title"));
    }

    [Fact]
    public void ResourceGenerationUsesWholeUnitsAndMakesMoneyOrItems()
    {
        Building market = GameController.instance.generator.zones[0].insideBuildings[0].model.GetComponent<Building>();
        InventoryItem ice = GameController.instance.playerInventory.items[0], water = GameController.instance.playerInventory.items[1];
        // With resource 4 at stage 2, one call adds 4 money and uses 2 ice. The generation time of
        // 2.7 leaves no fraction in either figure.
        market.resource = 4;
        market.stage = 2;
        GameController.instance.moneyItem.resourceGenerationTime = 2.7f;
        market.ResourceGeneration();
        Assert.Equal(504, player.money);
        Assert.Equal(8, ice.amount);
        market.refinedResource = water.data;
        // With water as refined resource, one call turns 1 ice into 1 water.
        market.ResourceGeneration();
        Assert.Equal(7, ice.amount);
        Assert.Equal(6, water.amount);
        ice.amount = 0;
        // Without ice nothing is refined.
        market.ResourceGeneration();
        Assert.Equal(6, water.amount);
        BuildingGenerator plant = Get<BuildingGenerator>("powerPlant");
        plant.stage = 3;
        // The plant at stage 3 makes 3 ice in one call.
        plant.ResourceGeneration();
        Assert.Equal(3, ice.amount);
    }

    [Fact]
    public void HiringTakesOneFreeWorkerATickUpToMax()
    {
        city.freeWorkers = 0;
        // With no free workers, the market hires nobody.
        Run("tap insidePlace", "tap element", "wait 4.5");
        Building market = Get<Building>("market");
        Assert.Equal(0, market.workers);
        city.freeWorkers = 5;
        Run("wait 2");
        Assert.Equal(1, market.workers);
        Run("wait 6");
        // The market stops at three workers. The free count drops to 1, more than the market's
        // hires, so other buildings draw from the same pool.
        Assert.Equal(3, market.workers);
        Assert.Equal(1, city.freeWorkers);
    }

    [Fact]
    public void UpgradePanelCostsAndLocksDestroyWithoutPlace()
    {
        Run("wait 2.1", "tap powerPlant");
        // The cost is written with "C", the culture's currency with its decimals, followed by the
        // gas.
        Assert.Equal(400f.ToString("C") + " Gas: 5", Get<Text>("cost").text);
        // The plant stands on no place, so destroy is locked and tapping it changes nothing.
        Assert.False(Get<Button>("destroy").interactable);
        Run("tap destroy");
        Assert.NotNull(Host.Find("powerPlant"));
    }

    [Fact]
    public void LandSaleArmsOnFirstTapAndLapsesAfterFiveSeconds()
    {
        player.money = 1000;
        Run("tap insideSale");
        Assert.Equal("Tap to confirm", Get<TextMesh>("insideSale").text);
        // Unconfirmed for over five seconds, the sale lapses and shows its price again.
        Run("wait 5.1");
        Assert.Equal(120.ToString("C0"), Get<TextMesh>("insideSale").text);
        Run("tap insideSale");
        Assert.Null(Host.Find("insideLand"));
        // 4.9 seconds is still inside the window, so this tap buys.
        Run("wait 4.9", "tap insideSale");
        Assert.Equal(BuildingPlace.zoneType.Inside, Get<land>("insideLand").places[0].type);
        Assert.Equal(880, player.money);
    }

    [Fact]
    public void LandSaleMovesToNextZoneAfterTenPlotsAndGoesOnInTheLast()
    {
        player.money = 1000000;
        for (int i = 0; i < 23; i++)
        {
            // Each round arms the sale and confirms it: one purchase.
            Run("tap outsideSale", "tap outsideSale");
        }
        int[] zones = Engine.Objects().Where(obj => obj.name == "outsideLand(Clone)").Select(obj => obj.GetComponent<land>().landZoneId).ToArray();
        // Eleven plots fall in zone 0, then the rest stay in zone 1.
        Assert.Equal(Enumerable.Repeat(0, 11).Concat(Enumerable.Repeat(1, 12)), zones);
        //120, then 20 x (zone x 7 + 1 + plots in the zone x 2) more after each purchase
        Assert.Equal(8020, Get<landForSale>("outsideSale").price);
    }

    [Fact]
    public void CityRefusesPeopleWithoutMoneyAndTurnsRedWithoutFreeWorkers()
    {
        player.money = 5;
        Run("tap people");
        Assert.Equal(10, city.population);
        Assert.Equal(5, player.money);
        Assert.Null(Host.Find("citizen"));
        Assert.Equal(Color.white, Get<Text>("city").color);
        city.freeWorkers = 0;
        Run("wait 0.1");
        // The red colour needs a frame, hence the short wait.
        Assert.Equal(Color.red, Get<Text>("city").color);
    }

    [Fact]
    public void RefineTimerSpansFillsAndStartsOverWithRepeat()
    {
        Run("wait 2", "tap powerPlant");
        Slider slider = Get<Slider>("refineBar");
        // The bar spans 3 seconds, and 2 have passed.
        Assert.Equal(3, slider.maxValue, 0.01);
        Assert.Equal(2, slider.value, 0.01);
        Run("wait 1.5");
        // At 3.5 seconds the repeating timer has started over: 3.5 − 3 = 0.5.
        Assert.Equal(0.5, slider.value, 0.01);
        Get<sliderTimer>("refineBar").showTimer(Time.time, Time.time + 1, false);
        Run("wait 1.5");
        Assert.Equal(1, slider.maxValue, 0.01);
        // Without repeat the value runs on past maxValue. The Slider here does not clamp it.
        Assert.Equal(1.5, slider.value, 0.01);
    }
}
