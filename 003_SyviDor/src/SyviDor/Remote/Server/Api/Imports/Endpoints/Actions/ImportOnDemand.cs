using System;
using System.Collections.Generic;

namespace SyviDor.Remote.Server.Api.Imports.Endpoints.Actions
{
	/// <summary>
	/// One request names a single target vault and the folders imported into it.
	/// </summary>
	public record ImportOnDemand(String VaultId, List<ImportOnDemandFolder> Folders) { }
}
