/*
 * Each test starts from a freshly loaded scene and plays one job through typed commands: tap, wait
 * and pick. It then reads the printed screen from Host.Screen or the named components through Get.
 * The money, gas and stock figures are traced from the starting screen of 500 money, 10 gas, 10
 * ice and 5 water. The construction and upgrade tests chain on each other's costs, so a changed
 * price in the scene data moves several assertions at once.
 */
using System.Linq;
using Assets.SimpleLocalization;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

//One test a job, driven by typed commands
public class GameTests : SceneTest
{
    [Fact]
    public void StartRegistersManagersAndShowsFirstTexts()
    {
        GameController game = GameController.instance;
        // Assert.All fails on the first manager field that start left null.
        Assert.All(new object[] { game.player, game.mainResourcesOut, game.playerInventory, game.itemDropdown, game.audio, game.timer, game.builder, game.generator, game.buildingUpgrades }, Assert.NotNull);
        string screen = Host.Screen();
        Assert.Contains("resources: Money: 500 / Gas: 10", screen);
        Assert.Contains("inventory: Ice: 10 / Water: 5", screen);
        Assert.Contains("city: Population: 10/5 / O2: 100", screen);
        // C0 formats as currency without decimals in the running culture, so the expectation
        // follows the machine's culture instead of a fixed symbol.
        Assert.Contains("insideSale: " + 120.ToString("C0"), screen);
        BuildingPlace place = Get<BuildingPlace>("insidePlace");
        Assert.Equal(place.resource.ToString(), place.resourceOut.text);
    }

    [Fact]
    public void FreePlaceOpensMenuOfItsZoneBuildings()
    {
        Run("tap insidePlace");
        string screen = Host.Screen();
        // Only the inside zone's two buildings get a menu element, in this order.
        Assert.Equal(new[] { "Market", "Factory" }, Texts("title"));
        Assert.Contains("description: Sells what it refines", screen);
        Assert.Contains("costs: " + 150.ToString("C0") + " / 3 *", screen);
    }

    [Fact]
    public void BuildingOnPlacePaysAndReachesStageOne()
    {
        // "tap element" picks the first element, the market. Money 500 to 400 and gas 10 to 8 show
        // a price of 100 and 2 gas.
        Run("tap insidePlace", "tap element");
        Assert.Equal(400, player.money);
        Assert.Equal(8, player.gas);
        Assert.NotNull(Host.Find("timeLeft"));
        Building market = Get<Building>("market");
        Assert.Equal(0, market.stage);
        //A generator built on a place runs only the timer that build starts
        BuildingPlace outside = Get<BuildingPlace>("outsidePlace");
        // Built by a direct call instead of taps, so it pays nothing.
        outside.build(Get<BuildingGenerator>("powerPlant").data);
        // After 3.1 seconds both constructions must be finished, and the place now holds a
        // building, so tapping it opens no menu.
        Run("wait 3.1", "tap insidePlace");
        Assert.Equal(1, market.stage);
        Assert.Equal(1, outside.builded.GetComponent<Building>().stage);
        // stagesObjects is indexed from zero, so stage 1 shows its first object.
        Assert.True(market.stagesObjects[0].activeSelf);
        Assert.Null(Host.Find("constructionMenu"));
    }

    [Fact]
    public void BuildingEarnsHiresAndGeneratorAddsItems()
    {
        Run("tap insidePlace", "tap element", "wait 4.5");
        Building market = Get<Building>("market");
        // Money rises by half the market's resource per earning; with resource 4 that is 402. The
        // delta absorbs float rounding.
        Assert.Equal(400 + market.resource * 5 / 10f, player.money, 0.001);
        Assert.Equal(1, market.workers);
        Assert.Equal(3, city.freeWorkers);
        //Two generator ticks add 2 ice, one market tick uses 2
        Assert.Equal(10, GameController.instance.playerInventory.items[0].amount);
    }

    [Fact]
    public void UpgradeReachesNextStageAndLocksAtLast()
    {
        // The wait lets construction finish so the tap opens the building's panel rather than a
        // construction screen.
        Run("tap insidePlace", "tap element", "wait 3.1", "tap market");
        Assert.Contains("buildingName: Market", Host.Screen());
        Run("tap upgrade");
        // The upgrade costs 200 and 2 gas: 400 to 200 and 8 to 6.
        Assert.Equal(200, player.money);
        Assert.Equal(6, player.gas);
        Run("wait 3.2", "tap market");
        Assert.Equal(2, Get<Building>("market").stage);
        // Stage 2 is the last, so the upgrade button is locked.
        Assert.False(Get<Button>("upgrade").interactable);
    }

    [Fact]
    public void DestroyFreesPlaceAndReturnsWorkers()
    {
        Run("tap insidePlace", "tap element", "wait 4.5", "tap market");
        Building market = Get<Building>("market");
        // Summed before destroying, since the market's workers go back to the city.
        int free = city.freeWorkers + market.workers;
        float money = player.money;
        Run("tap destroy");
        Assert.True(market == null);
        // Destroying costs 100.
        Assert.Equal(money - 100, player.money);
        Assert.Equal(free, city.freeWorkers);
        Run("tap insidePlace");
        Assert.NotNull(Host.Find("constructionMenu"));
    }

    [Fact]
    public void DropdownChangesResourcesAndNewRawResetsRefined()
    {
        // "pick 2" chooses the third option of the dropdown just opened, which here is water.
        Run("tap insidePlace", "tap element", "tap market", "tap refined", "pick 2");
        Building market = Get<Building>("market");
        Assert.Equal("water", market.refinedResource.name);
        Run("tap market", "tap raw", "pick 2");
        Assert.Equal("water", market.rawResource.name);
        // Changing the raw resource sets the refined one back to cash.
        Assert.Equal("cash", market.refinedResource.name);
    }

    [Fact]
    public void TwoTapsBuyLandWithPlacesAndRaisePrice()
    {
        player.money = 1000;
        // The first tap arms the sale and the second confirms it; 1000 minus 120 leaves 880.
        Run("tap outsideSale", "tap outsideSale");
        land bought = Get<land>("outsideLand");
        Assert.Equal(880, player.money);
        Assert.Equal(3, bought.places.Length);
        Assert.All(bought.places, place => Assert.Equal(BuildingPlace.zoneType.Outside, place.type));
        // The next price is 120 + 20 × (0 × 7 + 1 + 1 × 2) = 180.
        Assert.Contains("outsideSale: " + 180.ToString("C0"), Host.Screen());
    }

    [Fact]
    public void PeopleButtonAddsPopulationAndCitizens()
    {
        Run("tap people");
        Assert.Equal(20, city.population);
        Assert.Equal(15, city.freeWorkers);
        Assert.Equal(490, player.money);
        // "(Clone)" marks instantiated copies, so scene objects named plain "citizen" are not
        // counted.
        Assert.Equal(6, Engine.Objects().Count(obj => obj.name == "citizen(Clone)"));
    }

    [Fact]
    public void EnglishButtonRestoresTextsAndExitQuits()
    {
        // "Other" is not a column of the table, so Localize returns each key unchanged. The wait
        // lets the texts refresh.
        LocalizationManager.Language = "Other";
        Run("wait 0.1");
        Assert.Equal("money\ngas", Get<Text>("resources").text);
        Run("tap english");
        Assert.Equal("Money: 500\nGas: 10", Get<Text>("resources").text);
        Run("tap exit");
        Assert.True(Engine.quit);
    }
}
