/// <summary>
/// Two answer enums numbered from 1, so no member is zero.
/// </summary>
public enum DaNeEnum
{
    Да = 1,
    Не = 2,
}

public enum DaNeNepotrebnoEnum
{
    Да = 1,
    Не = 2,
    Непотребно = 3,
}
