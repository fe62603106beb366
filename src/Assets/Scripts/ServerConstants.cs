public static class ServerConstants
{
    public enum ResponceStatusCodes
    {
        Success,
        NotEnoughEnergy,
        Failed
    }
}
