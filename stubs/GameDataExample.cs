// Stands in for the store's ad-free boost purchase: nothing is bought here, so it answers false.
public static class GameDataExample
{
    public static bool IsBoostPurchased;
}
