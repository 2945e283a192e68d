using SyviDor.Remote.Server.Api.Employees.Entities;

namespace SyviDor.Remote.Server.Api.Imports;

public record ImportEmployee(
	  string? Email
	, string? FirstName
	, string? LastName
	, string? ExternalId
	, bool IsActive = true
	) {
	public LastImportEmployeeData ToLastImportEmployeeData() {
		// Missing names become empty strings; a missing Email stays null.
		return new(Email, FirstName ?? string.Empty, LastName ?? string.Empty);
	}
}
