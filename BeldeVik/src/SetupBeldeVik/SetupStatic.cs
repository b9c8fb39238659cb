namespace SetupBeldeVik
{
    /// <summary>
    /// Sdilene nastaveni komponent (barvy radku gridu)
    /// </summary>
    public static class SetupStatic
    {
        public static BeldeVik.SetupComponent SetupComponent = new BeldeVik.SetupComponent();
    }
}
