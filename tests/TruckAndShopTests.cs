/*
 * Drives the truck level, the about dialog and the drone shop through their message handlers and
 * public methods, then checks active flags, meter fill, logged output and PlayerPrefs. Each test
 * builds its objects with the SceneTest helpers and advances time with Engine.Frame or Engine.Run,
 * so assertions depend on how many frames or seconds pass. The two shop tests share Shop(), which
 * builds the screen before any call.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The truck level, the about dialog and the drone shop.</summary>
public class TruckAndShopTests : SceneTest
{
    [Fact]
    public void TruckHooksUpAndParksToCompleteTheLevel()
    {
        Image meter = Add<Image>("ParkingFiller");
        BoxCollider spot = Add<BoxCollider>("ParkingSpot");
        GameObject trailerTruck = Obj("TrailerTruck");
        Obj("Cab").transform.SetParent(trailerTruck.transform);
        Obj("Trailer", false).transform.SetParent(trailerTruck.transform);
        GameObject looseTrailer = Obj("LooseTrailer");
        GameObject hook = Obj("TrailerCollider");
        hook.transform.SetParent(looseTrailer.transform);
        GameObject truck = Obj("Truck");
        truck.tag = "Truck";
        truck.AddComponent<Rigidbody>();
        TruckCollisionScript parking = truck.AddComponent<TruckCollisionScript>();
        parking.levelCompleteDialog = Obj("CompleteDialog", false);
        parking.levelCompleteAnimation = Obj("CompleteAnimation", false);
        parking.controls = Obj("Controls");
        Engine.Frame();
        // Until the trailer is hooked, the first frame leaves the parking spot hidden.
        Assert.False(spot.gameObject.activeSelf);

        // Hitting the loose trailer's TrailerCollider child swaps trailers: the truck's own
        // inactive Trailer (child 1) turns on, the spot appears and the loose trailer is hidden.
        truck.SendMessage("OnCollisionEnter", new Collision(hook));
        Assert.True(trailerTruck.transform.GetChild(1).gameObject.activeSelf && spot.gameObject.activeSelf);
        Assert.False(looseTrailer.activeSelf);
        // 120 frames inside the spot fill the meter to 0.4, checked to two decimals.
        for (int i = 0; i < 120; i++) { truck.SendMessage("OnTriggerStay", spot); Engine.Frame(); }
        Assert.Equal(0.4f, meter.fillAmount, 2);
        // Leaving the spot drops the meter back to 0, so the parking time has to be unbroken.
        truck.SendMessage("OnTriggerExit", spot);
        Assert.Equal(0, meter.fillAmount);
        // Completed parking is marked by the spot losing its BoxCollider, so this loop runs until
        // that happens.
        while (spot.GetComponent<BoxCollider>() != null) { truck.SendMessage("OnTriggerStay", spot); Engine.Frame(); }
        Assert.True(truck.GetComponent<Rigidbody>().isKinematic);
        Assert.False(parking.controls.activeSelf || meter.gameObject.activeSelf);
        // 1.1 s after parking the animation shows but the dialog does not; after 3.5 s more, the
        // dialog shows.
        Engine.Run(1.1f);
        Assert.True(parking.levelCompleteAnimation.activeSelf && !parking.levelCompleteDialog.activeSelf);
        Engine.Run(3.5f);
        Assert.True(parking.levelCompleteDialog.activeSelf);
    }

    [Fact]
    public void ObstacleFailsTheLevelWhenHitByAnythingButTheTruck()
    {
        GameObject truck = Obj("Truck");
        truck.tag = "Truck";
        truck.AddComponent<Rigidbody>();
        ObjectCollisionDetection obstacle = Add<ObjectCollisionDetection>("Barrier");
        obstacle.levelFailedDialog = Obj("FailDialog", false);
        Engine.Frame();
        // Hits from TruckTrailer and Forklift must not fail the level, even 2 s later.
        obstacle.SendMessage("OnCollisionEnter", new Collision(Obj("TruckTrailer")));
        obstacle.SendMessage("OnCollisionEnter", new Collision(Obj("Forklift")));
        Engine.Run(2);
        Assert.False(obstacle.levelFailedDialog.activeSelf);
        // A car hit fails the level after a delay between 1.4 s and 1.6 s, and the truck's body
        // becomes kinematic.
        obstacle.SendMessage("OnCollisionEnter", new Collision(Obj("Car")));
        Engine.Run(1.4f);
        Assert.False(obstacle.levelFailedDialog.activeSelf);
        Engine.Run(0.2f);
        Assert.True(obstacle.levelFailedDialog.activeSelf && truck.GetComponent<Rigidbody>().isKinematic);
    }

    [Fact]
    public void AboutDialogClosesAndEachLinkOpensItsOwnAddress()
    {
        aboutUsScript about = Add<aboutUsScript>("AboutUs");
        about.AboutUsDialogue = Obj("AboutUsDialogue");
        about.ButtonClick = Add<AudioSource>("Click");
        // Closing plays the click sound and hides the dialog.
        about.okFromAboutUsClicked();
        Assert.True(about.ButtonClick.isPlaying && !about.AboutUsDialogue.activeSelf);
        string[] links = { "facebookButtonClicked", "youtubeButtonClicked", "moreButtonClicked", "CargoTruck", "TempleHorse", "ArmyCargoTruckTransport", "DroneFlyingSimulator" };
        string[] opened = links.Select(link => Logged(() => about.SendMessage(link)).Split('\n').Single(l => l.StartsWith("OpenURL https://"))).ToArray();
        // All seven addresses must be different.
        Assert.Equal(links.Length, opened.Distinct().Count());
    }

    /// <summary>The drone shop's screen, with both drones locked and too few gems to spend.</summary>
    static unlockAllDrones Shop()
    {
        unlockAllDrones shop = Add<unlockAllDrones>("Shop");
        // LSS_Script sits on the shop's own object and holds the gem label.
        shop.gameObject.AddComponent<LSS_Script>().GemsText = Add<Text>("Gems");
        shop.UnlockAllDronesButton = Obj("UnlockAll");
        shop.ButtonSound = Add<AudioSource>("Click").gameObject;
        shop.Drone2Lock = Obj("Lock2");
        shop.Drone3Lock = Obj("Lock3");
        shop.NotEnoughGems = Obj("NotEnoughGems");
        // A frame runs so the shop can set itself up before the test calls into it.
        Engine.Frame();
        return shop;
    }

    [Fact]
    public void StorePurchaseOfTheUnlockAllProductUnlocksBothDrones()
    {
        // The store answers with the product id that PurchaseSuccessful names.
        byte[] code = typeof(unlockAllDrones).GetMethod("PurchaseSuccessful").GetMethodBody().GetILAsByteArray();
        // Single fails the test unless exactly one string used in PurchaseSuccessful ends in
        // ".unlockalldrones".
        string productId = Enumerable.Range(0, code.Length - 4).Where(i => code[i] == 0x72 && code[i + 4] == 0x70)
            .Select(i => typeof(unlockAllDrones).Module.ResolveString(System.BitConverter.ToInt32(code, i + 1)))
            .Single(s => s.EndsWith(".unlockalldrones"));
        // An id with an extra suffix must be ignored, leaving every drone locked.
        unlockAllDrones shop = Shop();
        ((TorlaRa.IinAppPurchaseEvents)shop).PurchaseSuccessful(productId + ".other");
        Assert.Equal(0, PlayerPrefs.GetInt("UnlockedDrones"));
        Assert.True(shop.Drone2Lock.activeSelf && shop.UnlockAllDronesButton.activeSelf);

        ((TorlaRa.IinAppPurchaseEvents)shop).PurchaseSuccessful(productId);
        // The exact id sets UnlockedDrones to 3, Drone2 and Drone3 to 1, and hides both locks and
        // the button.
        Assert.Equal(3, PlayerPrefs.GetInt("UnlockedDrones"));
        Assert.Equal(1, PlayerPrefs.GetInt("Drone2"));
        Assert.Equal(1, PlayerPrefs.GetInt("Drone3"));
        Assert.False(shop.Drone2Lock.activeSelf || shop.Drone3Lock.activeSelf || shop.UnlockAllDronesButton.activeSelf);
    }

    [Fact]
    public void RewardedAdGivesFiveGemsAndNotEnoughGemsCloses()
    {
        unlockAllDrones shop = Shop();
        // 7 gems plus the 5-gem reward gives 12, in both PlayerPrefs and the label.
        PlayerPrefs.SetInt("Gems", 7);
        ((SelteMex.IuserInIcentivizedCallback)shop).incentivizeUsers();
        Assert.Equal(12, PlayerPrefs.GetInt("Gems"));
        Assert.Equal("12", shop.GetComponent<LSS_Script>().GemsText.text);
        // Closing the notice plays the click and hides NotEnoughGems.
        shop.okNotEnoughGemsClicked();
        Assert.True(shop.ButtonSound.GetComponent<AudioSource>().isPlaying && !shop.NotEnoughGems.activeSelf);
    }
}
