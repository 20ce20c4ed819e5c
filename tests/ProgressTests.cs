/*
 * Checks the progress rules kept by LockUnlockCountry: recording a race with
 * SetScoreAndTimePosition may unlock the next city or country, and SetAndGetAutoData.getBoolean
 * reads that back. Whether it does depends on the finishing place and on whether
 * Wallet.totlal_coins reaches a threshold. City chains walk Scenes.Cities flattened in order.
 * Country chains pair each entry of Scenes.Countries with the last city of its group.
 */
using System.Collections.Generic;
using System.Linq;
using Scripts.StoreAndRetrive;
using UnityEngine;
using Xunit;

public class ProgressTests
{
    /// <summary>
    /// Flattens the per-country city groups into one ordered list, so index k here matches
    /// LockUnlockCountry.loc_unlock[k] in the chain test.
    /// </summary>
    static readonly string[] Cities = Scenes.Cities.SelectMany(c => c).ToArray();

    /// <summary>
    /// xUnit builds a new instance for every test, so each test starts from a wiped store and
    /// zeroed statics.
    /// </summary>
    public ProgressTests() { TestScene.Reset(); }

    [Theory]
    [InlineData(400, true)]
    [InlineData(399, false)]
    public void A_first_place_in_Bangalore_unlocks_Delhi_from_400_coins(int coins, bool unlocked)
    {
        // 400 and 399 bracket the Delhi threshold: exactly 400 unlocks, and one coin less does
        // not.
        Wallet.totlal_coins = coins;

        LockUnlockCountry.SetScoreAndTimePosition("Bangalore", 0, 80f, 1);

        Assert.Equal(unlocked, SetAndGetAutoData.getBoolean("Delhi"));
    }

    /// <summary>
    /// Yields k from 1 to Length-1; with 10 cities, k runs 1..9.
    /// </summary>
    public static IEnumerable<object[]> CityChain() => Enumerable.Range(1, Cities.Length - 1).Select(k => new object[] { k });

    [Theory]
    [MemberData(nameof(CityChain))]
    public void Each_city_unlocks_the_next_at_its_own_threshold(int k)
    {
        // The last index has no successor, so its check falls back to the city itself.
        string next = k + 1 < Cities.Length ? Cities[k + 1] : Cities[k];
        LockUnlockCountry.SetScoreAndTimePosition(Cities[k], 0, 80f, 3);
        // One coin below the city's own threshold must keep the next city locked even with a third
        // place.
        Wallet.totlal_coins = LockUnlockCountry.loc_unlock[k] - 1;
        LockUnlockCountry.SetScoreAndTimePosition(Cities[k], 0, 80f, 3);
        Assert.False(SetAndGetAutoData.getBoolean(next));
        Wallet.totlal_coins = LockUnlockCountry.loc_unlock[k];
        LockUnlockCountry.SetScoreAndTimePosition(Cities[k], 0, 80f, 3);
        Assert.True(SetAndGetAutoData.getBoolean(next));
        // get_Coin_amount_check is expected to return the same threshold that loc_unlock holds for
        // the city.
        Assert.Equal(LockUnlockCountry.loc_unlock[k], LockUnlockCountry.get_Coin_amount_check(Cities[k]));
    }

    [Theory]
    [InlineData(0, false)]
    [InlineData(6, false)]
    [InlineData(5, true)]
    public void Only_a_place_from_1_to_5_unlocks_the_next_city_whatever_place_was_stored(int place, bool unlocked)
    {
        // 10000 coins rules out the coin threshold, so only the place decides the outcome.
        Wallet.totlal_coins = 10000;
        // The stored place differs from the new one in every case, which shows the outcome follows
        // the new place: 0 and 6 lie outside 1..5 and stay locked.
        LockUnlockCountry.pos_Delhi = unlocked ? 0 : 1;
        LockUnlockCountry.SetScoreAndTimePosition("Delhi", 0, 80f, place);
        Assert.Equal(unlocked, SetAndGetAutoData.getBoolean("Chennai"));
    }

    [Fact]
    public void A_city_keeps_adding_its_coins_and_the_race_overwrites_its_time_and_place()
    {
        // Coins add up, 150 + 100 = 250. The second call's time 90 and place 4 replace 70 and 2
        // even though they are worse.
        LockUnlockCountry.SetScoreAndTimePosition("Kyoto", 150, 70f, 2);
        LockUnlockCountry.SetScoreAndTimePosition("Kyoto", 100, 90f, 4);
        Assert.Equal(250, LockUnlockCountry.get_Coin_amount("Kyoto"));
        Assert.Equal(90f, LockUnlockCountry.get_Besttime("Kyoto"));
        Assert.Equal(4, LockUnlockCountry.get_position("Kyoto"));
    }

    /// <summary>
    /// Stops one short of the end, so i + 1 is always a valid next country.
    /// </summary>
    public static IEnumerable<object[]> CountryChain() => Enumerable.Range(0, Scenes.Countries.Length - 1).Select(i => new object[] { i });

    [Theory]
    [MemberData(nameof(CountryChain))]
    public void A_first_place_in_a_country_and_the_next_countrys_coins_unlock_it(int i)
    {
        string country = Scenes.Countries[i], next = Scenes.Countries[i + 1], city = Scenes.Cities[i].Last();
        // Tells the progress code which country the raced city belongs to.
        SetAndGetSelected.selected_country_name = country;
        // Exact coins with only a second place keep the next country locked.
        Wallet.totlal_coins = LockUnlockCountry.GetcountryCoin(next);
        LockUnlockCountry.SetScoreAndTimePosition(city, 0, 80f, 2);
        Assert.False(SetAndGetAutoData.getBoolean(next));
        // A first place one coin short still keeps it locked. Only the third call, with both
        // conditions met, unlocks it.
        Wallet.totlal_coins = LockUnlockCountry.GetcountryCoin(next) - 1;
        LockUnlockCountry.SetScoreAndTimePosition(city, 0, 80f, 1);
        Assert.False(SetAndGetAutoData.getBoolean(next));
        Wallet.totlal_coins = LockUnlockCountry.GetcountryCoin(next);
        LockUnlockCountry.SetScoreAndTimePosition(city, 0, 80f, 1);
        Assert.True(SetAndGetAutoData.getBoolean(next));
    }

    [Fact]
    public void Colombia_unlocks_no_further_country()
    {
        // With first place and 100000 coins, racing Cucuta under "colombia" leaves every listed
        // country reading as locked.
        SetAndGetSelected.selected_country_name = "colombia";
        Wallet.totlal_coins = 100000;
        LockUnlockCountry.SetScoreAndTimePosition("Cucuta", 0, 80f, 1);
        Assert.All(Scenes.Countries, c => Assert.False(SetAndGetAutoData.getBoolean(c)));
    }

    [Theory]
    [InlineData("Bangalore", 400)]
    [InlineData("Delhi", 500)]
    [InlineData("Atlantis", 0)]
    public void A_city_step_is_its_threshold_less_the_previous_one(string city, int coins)
    {
        // An unknown city such as Atlantis gives a step of 0.
        Assert.Equal(coins, LockUnlockCountry.get_state_Coin_amount(city));
    }

    [Theory]
    [InlineData("china", 900)]
    [InlineData("Atlantis", 0)]
    public void A_country_costs_its_unlock_coins(string country, int coins)
    {
        // An unknown country costs 0 coins.
        Assert.Equal(coins, LockUnlockCountry.GetcountryCoin(country));
    }
}
