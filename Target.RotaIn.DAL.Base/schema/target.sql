-- SQLite schema of the central TARGET database, written from the TargetContext sets
-- (Target.RotaIn.Model.TorneLin models' [Table]/[Column]/[Key]/[ForeignKey] attributes). Served by
-- the SQL Server stand-in (stubs/SqlServer), which creates a missing TARGET.db from this script. No
-- row is seeded: the distributors' product records (DistribuidoraProdutoPainel) are their licences.
-- Types follow SQL Server's names (SQLite gives them its affinities); text compares without case,
-- as SQL Server's default collation does. Guids are lower-case text (the SQL Server stand-in,
-- stubs/SqlServer, binds Guid parameters so), datetimes are text 'yyyy-MM-dd HH:mm:ss' with the
-- fraction of a second when there is one, database-generated int keys are INTEGER PRIMARY KEY.

CREATE TABLE DistribuidoraEmpresa (
    IDDistribuidoraEmpresa INTEGER PRIMARY KEY,
    RazaoSocial nvarchar COLLATE NOCASE,
    NomeFantasia nvarchar COLLATE NOCASE,
    Cnpj nvarchar COLLATE NOCASE,
    IDDistribuidora int NOT NULL REFERENCES Distribuidora(IDDistribuidora)
);
CREATE TABLE DistribuidoraIndustria (
    IDDistribuidoraIndustria INTEGER PRIMARY KEY,
    IDDistribuidora int NOT NULL REFERENCES Distribuidora(IDDistribuidora),
    LabelClassificProdutoIndustriaA nvarchar COLLATE NOCASE,
    LabelClassificProdutoIndustriaB nvarchar COLLATE NOCASE,
    LabelClassificProdutoIndustriaC nvarchar COLLATE NOCASE,
    LabelClassificProdutoIndustriaD nvarchar COLLATE NOCASE,
    RowId BLOB
);
CREATE TABLE DistribuidoraProdutoPainel (
    IDDistribuidoraProdutoPainel INTEGER PRIMARY KEY,
    IDDistribuidora int NOT NULL,
    IDProdutoPainel int NOT NULL,
    Utiliza bit,
    HostName nvarchar COLLATE NOCASE,
    ChaveRetaguarda nvarchar COLLATE NOCASE,
    QtdeLicenca int,
    IDUsuarioUltAlteracao int,
    DataUltAlteracao datetime
);
CREATE TABLE Distribuidora (
    IDDistribuidora INTEGER PRIMARY KEY,
    Nome nvarchar COLLATE NOCASE,
    DbName nvarchar COLLATE NOCASE,
    IDServer int NOT NULL REFERENCES Server(IDServer),
    IDTipoCliente int NOT NULL,
    IDUnet int REFERENCES Unet(IdUnet)
);
CREATE TABLE LogAcessoPainel (
    IdLogAcesso INTEGER PRIMARY KEY,
    IdUsuario int NOT NULL REFERENCES Usuario(IDUsuario),
    IdDistribuidoraAcesso int NOT NULL REFERENCES Distribuidora(IDDistribuidora),
    IP nvarchar COLLATE NOCASE,
    Url nvarchar COLLATE NOCASE,
    UrlAnterior nvarchar COLLATE NOCASE,
    ParametroUrl nvarchar COLLATE NOCASE,
    Navegador nvarchar COLLATE NOCASE,
    Dados nvarchar COLLATE NOCASE
);
CREATE TABLE Perfil (
    IDPerfil INTEGER PRIMARY KEY,
    PerfilDesc nvarchar COLLATE NOCASE,
    Ativo bit NOT NULL,
    IDDistribuidora int NOT NULL REFERENCES Distribuidora(IDDistribuidora)
);
CREATE TABLE Permissao (
    IDPermissao INTEGER PRIMARY KEY,
    PermissaoDesc nvarchar COLLATE NOCASE
);
CREATE TABLE Server (
    IDServer INTEGER PRIMARY KEY,
    IP nvarchar COLLATE NOCASE,
    DbDefaultLocation nvarchar COLLATE NOCASE,
    BdTarget bit NOT NULL
);
CREATE TABLE TelaPermissaoPerfil (
    IDPerfilPermissao INTEGER PRIMARY KEY,
    IDPerfil int NOT NULL REFERENCES Perfil(IDPerfil),
    IDPermissaoTela int NOT NULL REFERENCES TelaPermissao(IDPermissaoTela)
);
CREATE TABLE TelaPermissao (
    IDPermissaoTela INTEGER PRIMARY KEY,
    IDTela int NOT NULL REFERENCES Tela(IDTela),
    IDPermissao int NOT NULL REFERENCES Permissao(IDPermissao),
    UsoExclusivoTarget bit
);
CREATE TABLE Tela (
    IDTela INTEGER PRIMARY KEY,
    TelaDesc nvarchar COLLATE NOCASE,
    MenuPaiCodigo int,
    MenuDesc nvarchar COLLATE NOCASE,
    Posicao int NOT NULL,
    Ativo bit NOT NULL,
    Link nvarchar COLLATE NOCASE,
    IsMenu bit NOT NULL,
    IDTipoUso int NOT NULL REFERENCES TipoUso(IDTipoUso)
);
CREATE TABLE TipoUso (
    IDTipoUso INTEGER PRIMARY KEY,
    Descricao nvarchar COLLATE NOCASE,
    Ativo bit NOT NULL
);
CREATE TABLE Unet (
    IdUnet INTEGER PRIMARY KEY,
    Descricao nvarchar COLLATE NOCASE
);
CREATE TABLE Usuario (
    IDUsuario INTEGER PRIMARY KEY,
    Ativo bit,
    DataCadastro datetime,
    Email nvarchar COLLATE NOCASE,
    IDDistribuidora int,
    IDPerfil int,
    Login nvarchar COLLATE NOCASE,
    Nome nvarchar COLLATE NOCASE,
    Senha nvarchar COLLATE NOCASE
);
