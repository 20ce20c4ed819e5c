using Scripts.StoreAndRetrive;
using UnityEngine;
using Xunit;

public class ProgressTests
{
    [Theory]
    [InlineData(400, true)]
    [InlineData(399, false)]
    public void A_first_place_in_Bangalore_unlocks_Delhi_from_400_coins(int coins, bool unlocked)
    {
        TestScene.Reset();
        LockUnlockCountry.pos_Bangalore = 1;
        Wallet.totlal_coins = coins;

        LockUnlockCountry.SetScoreAndTimePosition("Bangalore", 0, 80f, 1);

        Assert.Equal(unlocked, SetAndGetAutoData.getBoolean("Delhi"));
    }
}
