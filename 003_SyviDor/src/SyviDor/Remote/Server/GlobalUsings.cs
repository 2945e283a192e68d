global using Wolverine.Http;
