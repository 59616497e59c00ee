namespace Helper
{
    /// <summary>RegistrationStatus.Status ("status" in the JSON); no member is named in the programs.</summary>
    public enum RegStatusEnum
    {
    }

    /// <summary>RegistrationStatus.ActivationType ("activationType" in the JSON); no member is named in the programs.</summary>
    public enum ActivationTypeEnum
    {
    }
}
