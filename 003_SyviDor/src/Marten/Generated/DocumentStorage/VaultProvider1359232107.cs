namespace Marten.Generated.DocumentStorage
{
    [System.CodeDom.Compiler.GeneratedCode("JasperFx", "1.0.0")]
    public sealed class VaultProvider1359232107 : Marten.Internal.Storage.DocumentProvider<SyviDor.Remote.Server.Api.Vaults.Entities.Vault>
    {
        private readonly Marten.Schema.DocumentMapping _mapping;

        public VaultProvider1359232107(Marten.Schema.DocumentMapping mapping) : base(new Marten.Generated.DocumentStorage.VaultBulkLoader1359232107(new Marten.Generated.DocumentStorage.QueryOnlyVaultDocumentStorage1359232107(mapping)), new Marten.Generated.DocumentStorage.QueryOnlyVaultDocumentStorage1359232107(mapping), new Marten.Generated.DocumentStorage.LightweightVaultDocumentStorage1359232107(mapping), new Marten.Generated.DocumentStorage.IdentityMapVaultDocumentStorage1359232107(mapping), new Marten.Generated.DocumentStorage.DirtyTrackingVaultDocumentStorage1359232107(mapping))
        {
            _mapping = mapping;
        }
    }
}
