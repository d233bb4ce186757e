/*
 * Builds a fresh game in code each time Load runs. It clears the engine and the controller
 * singleton, creates item, sound and building-data assets, then makes scene objects and fills
 * their serialized fields through Set, which takes name/value pairs and reaches private fields by
 * reflection. Objects passed through Engine.Prefab leave the scene and serve only as templates for
 * copies. The final zero-length frame runs Start once everything is built.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

//Builds the game's scene in code, as the engine would load it; each load starts a fresh game
public static class Scene
{
    public static void Load()
    {
        // Reset comes first because each new GameObject adds itself to Engine.roots; it also sets
        // the clock back to 0.
        Engine.Reset();
        GameController.instance = null;

        // Items are assets, not GameObjects, so they never show on the screen; their fields are
        // set through Set by name.
        item cash = Asset(new item(), "cash", "resourceGenerationTime", 2f);
        item water = Asset(new item(), "water", "resourceGenerationTime", 1f);
        item ice = Asset(new item(), "ice", "resourceGenerationTime", 2f, "refined", new[] { cash, water });
        // Water and ice each list the other as refined, so water's list can only be set once ice
        // exists.
        water.refined = new[] { cash, ice };

        GameObject game = Make("game");
        GameController controller = Set(game.AddComponent<GameController>(), "moneyItem", cash);
        Set(game.AddComponent<AudioController>(), "source", game.AddComponent<AudioSource>(), "error", Asset(new AudioClip(), "error"), "succes", Asset(new AudioClip(), "succes"), "buy", Asset(new AudioClip(), "buy"));
        GameObject resources = Make("resources");
        Set(resources.AddComponent<Pl_Out>(), "textOut", resources.AddComponent<Text>());
        GameObject inventory = Make("inventory");
        Set(inventory.AddComponent<Inventory>(), "items", new[] { new InventoryItem { data = ice, amount = 10 }, new InventoryItem { data = water, amount = 5 } }, "itemListOut", inventory.AddComponent<Text>());

        //Land for sale, and the city whose citizens walk to the inside one
        landForSale insideSale = Sale("insideSale", BuildingPlace.zoneType.Inside, 5);
        // Only the inside sale is kept, because it becomes the stop point of the citizen template.
        Sale("outsideSale", BuildingPlace.zoneType.Outside, -5);
        // Make puts the citizen in the scene, Prefab takes it out again and Drawn gives it a
        // renderer, so it exists only as a template for copies.
        GameObject citizen = Drawn(Engine.Prefab(Make("citizen")));
        Set(citizen.AddComponent<human>(), "stopPoint", insideSale);
        GameObject cityObject = Make("city");
        City city = Set(cityObject.AddComponent<City>(), "population", 10, "freeWorkers", 5, "Oxygen", 100, "textIndicator", cityObject.AddComponent<Text>(), "citizen", citizen, "citizenSpawnLocation", Make("spawn", null, new Vector3(0, 0, 12)).transform);
        // The lambda captures this load's city, so the people button acts on it.
        Tappable("people", null, () => city.addPopulation(10));
        Set(Make("player").AddComponent<Player>(), "money", 500f, "gas", 10, "selectedCity", city);

        //Menus
        GameObject menu = Make("constructionMenu");
        GameObject element = Tappable("element", menu, null).gameObject;
        BuildingOutElement elementOut = Set(element.AddComponent<BuildingOutElement>(), "nameOut", Label("title", element), "descrOut", Label("description", element), "iconOut", Make("icon", element).AddComponent<Image>(), "costsOut", Label("costs", element));
        Set(menu.AddComponent<Builder>(), "defaultElementGameObject", element, "defaultElement", elementOut, "menuElements", new List<BuildingOutElement> { elementOut });
        GameObject timer = Make("timer");
        Set(timer.AddComponent<BuildingTimeOut>(), "textOut", Label("timeLeft", timer), "slider", Make("timeBar", timer).AddComponent<Slider>());
        GameObject info = Make("buildingInfo");
        GameObject refineBar = Make("refineBar", info);
        // Each item button is a single object with Button, Text, Image and itemOut; their
        // transforms also go to the selector below.
        itemOut raw = ItemButton("raw", info), refined = ItemButton("refined", info);
        Set(info.AddComponent<BuildingUpgradeOut>(), "nameOut", Label("buildingName", info), "costOut", Label("cost", info), "upgrade", Tappable("upgrade", info, null), "destroy", Tappable("destroy", info, null), "refineTimer", Set(refineBar.AddComponent<sliderTimer>(), "slider", refineBar.AddComponent<Slider>()), "rawResorceOut", raw, "refinedResourceOut", refined);
        GameObject selector = Make("selector");
        Set(selector.AddComponent<ItemDropdownSelect>(), "rawResourceButtonTransform", raw.transform, "refinedResourceButtonTransform", refined.transform, "dropdownOut", Make("dropdown", selector).AddComponent<Dropdown>());

        //The world: zones with their buildings and lands, the starting plots, a generator and the planet
        BuildingData market = Building<Building>(Engine.Prefab(Make("market")), "market", 100, 2, 3, 3, ice, cash, 5).data;
        BuildingData factory = Building<Building>(Engine.Prefab(Make("factory")), "factory", 150, 3, 4, 2, ice, water, 1).data;
        BuildingData drill = Building<Building>(Engine.Prefab(Make("drill")), "drill", 80, 1, 2, 2, water, cash, 2).data;
        // One inside land template, with three inside places, is the default land of both zones.
        GameObject insideLand = Land(Engine.Prefab(Make("insideLand")), "insidePlace", BuildingPlace.zoneType.Inside);
        // Both zones list the same buildings and land but get materials of their own.
        BuildingsList[] zones = { Asset(new BuildingsList(), "zone1"), Asset(new BuildingsList(), "zone2") };
        foreach (BuildingsList zone in zones)
        {
            Set(zone, "insideBuildings", new[] { market, factory }, "outsideBuildings", new[] { drill }, "insideZoneMaterial", new Material(), "outsideZoneMaterial", new Material(), "defaultLandGameObject", insideLand);
        }
        // The cars and the outside land are templates too; only the generator object stays in the
        // scene.
        Set(Make("generator").AddComponent<worldGenerator>(), "zones", zones, "cityCars", Drawn(Engine.Prefab(Make("cars"))), "defOutsideLand", Land(Engine.Prefab(Make("outsideLand")), "outsidePlace", BuildingPlace.zoneType.Outside));
        // These are live plots at z 8 and -8, each with three places to build on.
        Land(Make("insidePlot", null, new Vector3(0, 0, 8)), "insidePlace", BuildingPlace.zoneType.Inside);
        Land(Make("outsidePlot", null, new Vector3(0, 0, -8)), "outsidePlace", BuildingPlace.zoneType.Outside);
        // The power plant stays in the scene at x 4; generatedResource is set after Building has
        // filled the other fields.
        Set(Building<BuildingGenerator>(Make("powerPlant", null, new Vector3(4, 0, 0)), "powerPlant", 200, 5, 2, 1, ice, water, 1), "generatedResource", ice);
        Drawn(Make("earth")).AddComponent<EarthSpinScript>();

        Tappable("english", null, controller.englishLanguage);
        Tappable("exit", null, controller.exit);
        // This frame runs Start on each active script, at time 0, since the frame has no length.
        Engine.Frame(0);
    }

    //Sets serialized fields, public or private, as the engine does from the scene file
    private static T Set<T>(T target, params object[] fields)
    {
        // fields holds pairs: each even index is a field name, followed by its value.
        for (int i = 0; i < fields.Length; i += 2)
        {
            System.Type type = target.GetType();
            FieldInfo field;
            // GetField doesn't return private fields declared on a base class, so the lookup
            // climbs the base types; a name found nowhere ends at a null type and throws.
            while ((field = type.GetField((string)fields[i], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)) == null)
            {
                type = type.BaseType;
            }
            field.SetValue(target, fields[i + 1]);
        }
        return target;
    }

    private static T Asset<T>(T asset, string name, params object[] fields) where T : Object
    {
        asset.name = name;
        return Set(asset, fields);
    }

    private static GameObject Make(string name, GameObject parent = null, Vector3 position = default)
    {
        GameObject obj = new GameObject(name);
        if (parent != null)
        {
            obj.transform.parent = parent.transform;
        }
        obj.transform.position = position;
        return obj;
    }

    //Placeholder art
    private static GameObject Drawn(GameObject obj)
    {
        obj.AddComponent<MeshRenderer>().material = new Material();
        return obj;
    }

    private static Text Label(string name, GameObject parent)
    {
        return Make(name, parent).AddComponent<Text>();
    }

    private static Button Tappable(string name, GameObject parent, UnityAction click)
    {
        Button button = Make(name, parent).AddComponent<Button>();
        if (click != null)
        {
            button.onClick.AddListener(click);
        }
        return button;
    }

    private static itemOut ItemButton(string name, GameObject parent)
    {
        GameObject obj = Tappable(name, parent, null).gameObject;
        return Set(obj.AddComponent<itemOut>(), "nameOut", obj.AddComponent<Text>(), "iconOut", obj.AddComponent<Image>());
    }

    private static landForSale Sale(string name, BuildingPlace.zoneType type, float z)
    {
        GameObject obj = Make(name, null, new Vector3(0, 0, z));
        // Every sale costs 100 and shows its price through a TextMesh, which the screen prints.
        return Set(obj.AddComponent<landForSale>(), "price", 100, "landType", type, "priceOut", obj.AddComponent<TextMesh>());
    }

    //A land with three building places
    private static GameObject Land(GameObject obj, string placeName, BuildingPlace.zoneType type)
    {
        BuildingPlace[] places = new BuildingPlace[3];
        for (int i = 0; i < places.Length; i++)
        {
            // The three places sit one unit apart around the land: i = 0, 1, 2 gives x offsets of
            // -1, 0 and +1.
            GameObject place = Drawn(Make(placeName, obj, obj.transform.position + Vector3.right * (i - 1)));
            place.tag = "placeForBuilding";
            places[i] = Set(place.AddComponent<BuildingPlace>(), "type", type, "resourceOut", place.AddComponent<TextMesh>());
        }
        Drawn(obj).AddComponent<land>().places = places;
        return obj;
    }

    //A building with its data and two stages
    private static T Building<T>(GameObject obj, string name, float moneyPrice, int gasPrice, float constructionTime, int maxWorkers, item raw, item refined, int modifier) where T : Building, new()
    {
        // The description key is the name plus "Info", for example "marketInfo"; model points back
        // at the object this building's component goes on.
        BuildingData data = Asset(new BuildingData(), name, "moneyPrice", moneyPrice, "gasPrice", gasPrice, "constructionTime", constructionTime, "maxWorkers", maxWorkers, "descriptionKey", name + "Info", "icon", new Sprite(), "model", obj);
        return Set(obj.AddComponent<T>(), "data", data, "stagesObjects", new[] { Drawn(Make("stage1", obj)), Drawn(Make("stage2", obj)) }, "rawResource", raw, "refinedResource", refined, "modifier", modifier);
    }
}
