namespace SyviDor.Remote.Server.Services;

/// <summary>
/// Describes the licence state and the user and vault item limits that follow from its type.
/// </summary>
public class License
{
    public static License From(LicenseService.ActivateLicenseResponse response)
    {
        string? maxUsers = response.FeatureValues.FirstOrDefault(f => f.FeatureName == "MaxUsers")?.Value;
        // A missing or non-numeric MaxUsers value means there is no limit.
        int? employeeLimit = int.TryParse(maxUsers, out int limit) ? limit : null;

        // The value -1 also means unlimited, so it is stored as null.
        if (employeeLimit == -1)
        {
            employeeLimit = null;
        }

        return new License(LicenseType.Licensed, response.ValidUntil, response.ProductName, response.LicenseIssuedTo.Name, employeeLimit);
    }


    public static License Demo(DateOnly validUntil)
    {
        return new License(LicenseType.Demo, validUntil, null, null, null);
    }


    public static License Unlicensed()
    {
        return new License(LicenseType.Unlicensed, null, null, null, null);
    }


    private License(LicenseType license, DateOnly? validUntil, string? productName, string? customerName, int? employeeLimit)
    {
        Type = license;
        ValidUntil = validUntil;
        // Compares against today's local date, so a licence valid until today is not yet expired.
        // The flag is fixed when the object is created.
        IsExpired = ValidUntil != null && ValidUntil < DateOnly.FromDateTime(DateTime.Today);
        ProductName = productName;
        CustomerName = customerName;

        // Demo and unlicensed instances get fixed limits of 3 and 1 users, no matter what limit
        // was passed in.
        EmployeeLimit = Type switch
        {
            LicenseType.Unlicensed => 1,
            LicenseType.Demo => 3,
            _ => employeeLimit
        };

        // Only full licences have unlimited vault items; demo allows 10 and unlicensed allows 1.
        VaultItemLimit = Type switch
        {
            LicenseType.Unlicensed => 1,
            LicenseType.Demo => 10,
            _ => null
        };
    }


    /// <summary>
    /// The license type, indicating whether it is an official license, a demo license or no license at all.
    /// </summary>
    public LicenseType Type { get; }

    /// <summary>
    /// The date until which the license is valid, indicating when validation at the license server is required, or <c>null</c> if not applicable, e.g. for an unlicensed instance.
    /// </summary>
    public DateOnly? ValidUntil { get; }

    /// <summary>
    /// Whether the <see cref="ValidUntil"/> date is in the past.
    /// </summary>
    public bool IsExpired { get; }

    /// <summary>
    /// The name of the licensed product.
    /// </summary>
    public string? ProductName { get; }

    /// <summary>
    /// The name of the customer for whom the license was issued.
    /// </summary>
    public string? CustomerName { get; }

    /// <summary>
    /// The number of employees that are allowed to use the instance, or <c>null</c> if unlimited or the employee limit is not applicable, e.g. for an unlicensed instance.
    /// </summary>
    public int? EmployeeLimit { get; }

    /// <summary>
    /// The maximum number of vault items that may be stored in <see cref="Type"/> instances (<see cref="LicenseType.Demo"/> and <see cref="LicenseType.Unlicensed"/>), or <c>null</c> for official licenses.
    /// </summary>
    public int? VaultItemLimit { get; }
}
