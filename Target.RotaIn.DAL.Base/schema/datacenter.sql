-- SQLite schema of a distributor's data-center database (DATACENTER, one per distributor), written
-- from the DataCenterContext sets (Target.RotaIn.Model.DataCenter models' [Table]/[Column]/[Key]/
-- [ForeignKey] attributes and DataCenterContext.OnModelCreating). Served by the SQL Server stand-in
-- (stubs/SqlServer), which creates a missing database file from this script.
-- Types follow SQL Server's names (SQLite gives them its affinities); text compares without case,
-- as SQL Server's default collation does. Guids are lower-case text (the SQL Server stand-in,
-- stubs/SqlServer, binds Guid parameters so), datetimes are text 'yyyy-MM-dd HH:mm:ss' with the
-- fraction of a second when there is one, database-generated int keys are INTEGER PRIMARY KEY.
-- Database-generated row ids (RowIdRespostaRota, RowIdRespostaCoordenada, RowIdRespostaMontagem)
-- default to a random Guid.

CREATE TABLE TGTROTA_CategoriaPedagio (
    CategoriaPedagioID INTEGER PRIMARY KEY,
    Codigo nvarchar COLLATE NOCASE,
    Descricao nvarchar COLLATE NOCASE
);
CREATE TABLE TGTROTA_ConfiguracaoGeral (
    ConfiguracaoGeralID INTEGER PRIMARY KEY,
    Grupo nvarchar COLLATE NOCASE,
    Nome nvarchar COLLATE NOCASE,
    Valor nvarchar COLLATE NOCASE,
    ValorPadrao nvarchar COLLATE NOCASE,
    TipoDado nvarchar COLLATE NOCASE
);
CREATE TABLE TGTROTA_ControleConsumo (
    ControleConsumoID INTEGER PRIMARY KEY,
    Usuario nvarchar COLLATE NOCASE,
    DataHora datetime NOT NULL,
    TipoConsumo nvarchar COLLATE NOCASE,
    Quantidade decimal(18,2) NOT NULL,
    NumeroRoteiro int,
    RequisicaoRotaID int REFERENCES TGTROTA_RequisicaoRota(RequisicaoRotaID),
    RequisicaoCoordenadaID int REFERENCES TGTROTA_RequisicaoCoordenada(RequisicaoCoordenadaID),
    RequisicaoMontagemID int REFERENCES TGTROTA_RequisicaoMontagem(RequisicaoMontagemID)
);
CREATE TABLE TGTROTA_ControleSessao (
    ControleSessaoID INTEGER PRIMARY KEY,
    Tela nvarchar COLLATE NOCASE,
    Usuario nvarchar COLLATE NOCASE,
    Identificador nvarchar COLLATE NOCASE,
    UltimaDataHoraAtiva datetime,
    Ativa bit
);
CREATE TABLE Empresa (
    CodigoEmpresa INTEGER PRIMARY KEY,
    CGC nvarchar COLLATE NOCASE,
    NomeFantazia nvarchar COLLATE NOCASE,
    RazaoSocial nvarchar COLLATE NOCASE
);
CREATE TABLE TGTROTA_Endereco (
    EnderecoID INTEGER PRIMARY KEY,
    RowIdEndereco nvarchar COLLATE NOCASE,
    DescricaoEndereco nvarchar COLLATE NOCASE,
    Logradouro nvarchar COLLATE NOCASE,
    Numero nvarchar COLLATE NOCASE,
    Complemento nvarchar COLLATE NOCASE,
    Bairro nvarchar COLLATE NOCASE,
    Municipio nvarchar COLLATE NOCASE,
    Estado nvarchar COLLATE NOCASE,
    Distrito nvarchar COLLATE NOCASE,
    Cep nvarchar COLLATE NOCASE,
    Longitude decimal(15,12),
    Latitude decimal(15,12),
    OrigemCoordenada nvarchar COLLATE NOCASE,
    FonteCoordenada nvarchar COLLATE NOCASE,
    AgenteCoordenada nvarchar COLLATE NOCASE
);
CREATE TABLE TGTROTA_HorarioRecebimento (
    HorarioRecebimentoID INTEGER PRIMARY KEY,
    CodigoCliente int NOT NULL,
    SeqRecebimento smallint NOT NULL,
    DiaSemana nvarchar COLLATE NOCASE,
    HorarioInicio datetime NOT NULL,
    HorarioTermino datetime NOT NULL,
    Recebimento bit,
    RowVersion BLOB
);
CREATE TABLE TGTROTA_ItemRespostaMontagem (
    ItemRespostaMontagemID INTEGER PRIMARY KEY,
    SituacaoID int REFERENCES TGTROTA_Situacao(SituacaoID),
    PontoParadaID int NOT NULL REFERENCES TGTROTA_PontoParada(PontoParadaID),
    RowIdPontoParada nvarchar COLLATE NOCASE,
    RespostaMontagemID int NOT NULL REFERENCES TGTROTA_RespostaMontagem(RespostaMontagemID)
);
CREATE TABLE TGTROTA_ItemRespostaRota (
    ItemRespostaRotaID INTEGER PRIMARY KEY,
    Ordem int NOT NULL,
    Distancia decimal(18,2) NOT NULL,
    Custo decimal(18,2) NOT NULL,
    PercentualCusto decimal(18,2) NOT NULL,
    Tempo nvarchar COLLATE NOCASE,
    TempoSegundos decimal(18,2) NOT NULL,
    Longitude decimal(15,12),
    Latitude decimal(15,12),
    OrigemCoordenada nvarchar COLLATE NOCASE,
    FonteCoordenada nvarchar COLLATE NOCASE,
    AgenteCoordenada nvarchar COLLATE NOCASE,
    PontoParadaID int REFERENCES TGTROTA_PontoParada(PontoParadaID),
    RowIdPontoParada nvarchar COLLATE NOCASE,
    RespostaRotaID int NOT NULL REFERENCES TGTROTA_RespostaRota(RespostaRotaID)
);
CREATE TABLE TGTROTA_Pedagio (
    PedagioID INTEGER PRIMARY KEY,
    NomePraca nvarchar COLLATE NOCASE,
    Direcao nvarchar COLLATE NOCASE,
    EnderecoDescricao nvarchar COLLATE NOCASE,
    Concessionaria nvarchar COLLATE NOCASE,
    Telefone nvarchar COLLATE NOCASE,
    Estado nvarchar COLLATE NOCASE,
    Latitude decimal(18,2) NOT NULL,
    Longitude decimal(18,2) NOT NULL
);
CREATE TABLE TGTROTA_Pedido (
    PedidoID INTEGER PRIMARY KEY,
    SeqItemRoteiro int NOT NULL,
    CodigoEmpresa int NOT NULL,
    NumeroPedido int NOT NULL,
    ValorPedido decimal(18,2) NOT NULL,
    PesoBruto decimal(18,2),
    PesoLiquido decimal(18,2),
    Volume int,
    Cubagem decimal(18,2),
    PontoParadaID int NOT NULL REFERENCES TGTROTA_PontoParada(PontoParadaID)
);
CREATE TABLE TGTROTA_PercursoRota (
    PercursoRotaID INTEGER PRIMARY KEY,
    Sequencia int NOT NULL,
    Comando nvarchar COLLATE NOCASE,
    Descricao nvarchar COLLATE NOCASE,
    TipoCaminhoID int REFERENCES TGTROTA_TipoCaminho(TipoCaminhoID),
    Distancia decimal(18,2) NOT NULL,
    DistanciaAcumulada decimal(18,2) NOT NULL,
    Municipio nvarchar COLLATE NOCASE,
    Estado nvarchar COLLATE NOCASE,
    Latitude decimal(18,2) NOT NULL,
    Longitude decimal(18,2) NOT NULL,
    PedagioID int REFERENCES TGTROTA_Pedagio(PedagioID),
    PedagioValor decimal(18,2),
    PedagioPrecoEixo decimal(18,2),
    RespostaRotaID int NOT NULL REFERENCES TGTROTA_RespostaRota(RespostaRotaID),
    ItemRespostaRotaID int REFERENCES TGTROTA_ItemRespostaRota(ItemRespostaRotaID)
);
CREATE TABLE TGTROTA_PontoParada (
    PontoParadaID INTEGER PRIMARY KEY,
    Ordem int,
    RowIdPontoParada nvarchar COLLATE NOCASE,
    SituacaoID int REFERENCES TGTROTA_Situacao(SituacaoID),
    CodigoCliente int NOT NULL,
    RazaoSocialCliente nvarchar COLLATE NOCASE,
    NomeFantasiaCliente nvarchar COLLATE NOCASE,
    CodigoRegiao nvarchar COLLATE NOCASE,
    CorHtmlRegiao nvarchar COLLATE NOCASE,
    EnderecoID int NOT NULL REFERENCES TGTROTA_Endereco(EnderecoID),
    RequisicaoRotaID int REFERENCES TGTROTA_RequisicaoRota(RequisicaoRotaID),
    RequisicaoMontagemID int REFERENCES TGTROTA_RequisicaoMontagem(RequisicaoMontagemID)
);
CREATE TABLE TGTROTA_Regiao (
    RegiaoID INTEGER PRIMARY KEY,
    RowVersion BLOB,
    Codigo nvarchar COLLATE NOCASE,
    Descricao nvarchar COLLATE NOCASE,
    PercentualCustoIdeal decimal(12,5)
);
CREATE TABLE TGTROTA_RequisicaoCoordenada (
    RequisicaoCoordenadaID INTEGER PRIMARY KEY,
    RowIdRequisicaoCoordenada nvarchar COLLATE NOCASE,
    RowVersion BLOB,
    URL nvarchar COLLATE NOCASE,
    DataHora datetime NOT NULL,
    Usuario nvarchar COLLATE NOCASE,
    EstacaoTrabalho nvarchar COLLATE NOCASE,
    CodigoEmpresa int NOT NULL REFERENCES Empresa(CodigoEmpresa),
    CodigoCliente int NOT NULL,
    Situacao nvarchar COLLATE NOCASE,
    DataHoraReplicacao datetime,
    RowIdEndereco nvarchar COLLATE NOCASE,
    EnderecoID int NOT NULL REFERENCES TGTROTA_Endereco(EnderecoID),
    RequisicaoRotaID int,
    RequisicaoMontagemID int,
    LatitudeAtual decimal(15,12),
    LongitudeAtual decimal(15,12)
);
CREATE TABLE TGTROTA_RequisicaoMontagem (
    RequisicaoMontagemID INTEGER PRIMARY KEY,
    RowIdRequisicaoMontagem nvarchar COLLATE NOCASE,
    RowVersion BLOB,
    Situacao nvarchar COLLATE NOCASE,
    URL nvarchar COLLATE NOCASE,
    DataHora datetime NOT NULL,
    Usuario nvarchar COLLATE NOCASE,
    EstacaoTrabalho nvarchar COLLATE NOCASE,
    CodigoEmpresa int NOT NULL REFERENCES Empresa(CodigoEmpresa),
    DataHoraReplicacao datetime,
    TipoViaPadraoID int NOT NULL REFERENCES TGTROTA_TipoVia(TipoViaID),
    TipoRotaPadraoID int NOT NULL REFERENCES TGTROTA_TipoRota(TipoRotaID),
    EnderecoOrigemID int NOT NULL REFERENCES TGTROTA_Endereco(EnderecoID),
    EnderecoDestinoID int NOT NULL REFERENCES TGTROTA_Endereco(EnderecoID),
    TipoValidacaoVeiculoID int NOT NULL REFERENCES TGTROTA_TipoValidacao(TipoValidacaoID)
);
CREATE TABLE TGTROTA_RequisicaoRota (
    RequisicaoRotaID INTEGER PRIMARY KEY,
    RowIdRequisicaoRota nvarchar COLLATE NOCASE,
    RowVersion BLOB,
    TipoRequisicaoID int NOT NULL,
    URL nvarchar COLLATE NOCASE,
    DataHora datetime,
    Usuario nvarchar COLLATE NOCASE,
    EstacaoTrabalho nvarchar COLLATE NOCASE,
    CodigoEmpresa int NOT NULL REFERENCES Empresa(CodigoEmpresa),
    NumeroRoteiro int NOT NULL,
    TipoRotaID int NOT NULL REFERENCES TGTROTA_TipoRota(TipoRotaID),
    TipoViaID int NOT NULL REFERENCES TGTROTA_TipoVia(TipoViaID),
    CategoriaPedagioID int NOT NULL REFERENCES TGTROTA_CategoriaPedagio(CategoriaPedagioID),
    CustoKM decimal(18,2) NOT NULL,
    PercentualCustoIdeal decimal(18,2) NOT NULL,
    ValorTotalPedidos decimal(18,2) NOT NULL,
    PesoBrutoTotal decimal(18,2),
    PesoLiquidoTotal decimal(18,2),
    VolumeTotal decimal(18,2),
    CubagemTotal decimal(18,2),
    QuantidadePedidos int,
    QuantidadeEntregas int,
    Situacao nvarchar COLLATE NOCASE,
    Otimizar bit NOT NULL,
    DataHoraReplicacao datetime,
    EnderecoOrigemID int NOT NULL REFERENCES TGTROTA_Endereco(EnderecoID),
    EnderecoDestinoID int NOT NULL REFERENCES TGTROTA_Endereco(EnderecoID),
    RespostaMontagemID int REFERENCES TGTROTA_RespostaMontagem(RespostaMontagemID),
    PrevisaoSaidaVeiculo datetime
);
CREATE TABLE TGTROTA_RespostaCoordenada (
    RespostaCoordenadaID INTEGER PRIMARY KEY,
    RowIdRespostaCoordenada uniqueidentifier COLLATE NOCASE NOT NULL DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    RowVersion BLOB,
    DataHora datetime NOT NULL,
    Situacao nvarchar COLLATE NOCASE,
    Mensagem nvarchar COLLATE NOCASE,
    RowIdRequisicaoCoordenada nvarchar COLLATE NOCASE,
    RequisicaoCoordenadaID int NOT NULL REFERENCES TGTROTA_RequisicaoCoordenada(RequisicaoCoordenadaID),
    Longitude decimal(15,12),
    Latitude decimal(15,12),
    OrigemCoordenada nvarchar COLLATE NOCASE,
    FonteCoordenada nvarchar COLLATE NOCASE,
    AgenteCoordenada nvarchar COLLATE NOCASE
);
CREATE TABLE TGTROTA_RespostaMontagem (
    RespostaMontagemID INTEGER PRIMARY KEY,
    RowIdRespostaMontagem uniqueidentifier COLLATE NOCASE NOT NULL DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    RowVersion BLOB,
    DataHora datetime NOT NULL,
    Situacao nvarchar COLLATE NOCASE,
    TipoRespostaID int NOT NULL,
    Mensagem nvarchar COLLATE NOCASE,
    RowIdRequisicaoMontagem nvarchar COLLATE NOCASE,
    RequisicaoMontagemID int NOT NULL REFERENCES TGTROTA_RequisicaoMontagem(RequisicaoMontagemID),
    TipoVeiculoID int REFERENCES TGTROTA_TipoVeiculo(TipoVeiculoID),
    GerarRotaAuto bit,
    TipoRotaID int REFERENCES TGTROTA_TipoRota(TipoRotaID),
    TipoViaID int REFERENCES TGTROTA_TipoVia(TipoViaID),
    VisualizarRota bit,
    OtimizarRota bit,
    PesoBrutoTotal decimal(18,2) NOT NULL,
    PesoLiquidoTotal decimal(18,2) NOT NULL,
    CubagemTotal decimal(18,2) NOT NULL,
    VolumesTotal int NOT NULL,
    ValorPedidosTotal decimal(18,2) NOT NULL,
    Aprovado bit NOT NULL,
    Cancelado bit NOT NULL,
    PrevisaoSaidaVeiculo datetime
);
CREATE TABLE TGTROTA_RespostaRota (
    RespostaRotaID INTEGER PRIMARY KEY,
    RowIdRespostaRota uniqueidentifier COLLATE NOCASE NOT NULL DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    RowVersion BLOB,
    DataHora datetime NOT NULL,
    Situacao nvarchar COLLATE NOCASE,
    Mensagem nvarchar COLLATE NOCASE,
    CustoTotalKm decimal(18,2) NOT NULL,
    CustoTotalPedagio decimal(18,2) NOT NULL,
    CustoTotal decimal(18,2) NOT NULL,
    PercentualCusto decimal(18,2) NOT NULL,
    DistanciaTotal decimal(18,2) NOT NULL,
    TempoTotal nvarchar COLLATE NOCASE,
    TempoTotalSegundos decimal(18,2),
    PesoBrutoTotal decimal(18,2),
    PesoLiquidoTotal decimal(18,2),
    VolumeTotal decimal(18,2),
    CubagemTotal decimal(18,2),
    QuantidadePedidos int,
    QuantidadeEntregas int,
    RequisicaoRotaID int NOT NULL REFERENCES TGTROTA_RequisicaoRota(RequisicaoRotaID),
    RowIdRequisicaoRota nvarchar COLLATE NOCASE
);
CREATE TABLE TGTROTA_Situacao (
    SituacaoID INTEGER PRIMARY KEY,
    Codigo nvarchar COLLATE NOCASE,
    Descricao nvarchar COLLATE NOCASE
);
CREATE TABLE TGTROTA_TipoCaminho (
    TipoCaminhoID INTEGER PRIMARY KEY,
    Codigo nvarchar COLLATE NOCASE,
    Descricao nvarchar COLLATE NOCASE
);
CREATE TABLE TGTROTA_TipoRota (
    TipoRotaID INTEGER PRIMARY KEY,
    Codigo nvarchar COLLATE NOCASE,
    Descricao nvarchar COLLATE NOCASE,
    DescricaoResumida nvarchar COLLATE NOCASE
);
CREATE TABLE TGTROTA_TipoValidacao (
    TipoValidacaoID INTEGER PRIMARY KEY,
    Codigo nvarchar COLLATE NOCASE,
    Descricao nvarchar COLLATE NOCASE,
    Grupo nvarchar COLLATE NOCASE
);
CREATE TABLE TGTROTA_TipoVeiculo (
    TipoVeiculoID INTEGER PRIMARY KEY,
    Descricao nvarchar COLLATE NOCASE,
    CategoriaPedagioID int REFERENCES TGTROTA_CategoriaPedagio(CategoriaPedagioID),
    CapacidadePeso decimal(18,2),
    CapacidadeCubagem decimal(18,2),
    PercentualPerdaCubagem decimal(18,2),
    CapacidadePalete int,
    ValorKm decimal(18,2),
    Ativo bit NOT NULL,
    RowVersion BLOB
);
CREATE TABLE TGTROTA_TipoVia (
    TipoViaID INTEGER PRIMARY KEY,
    Codigo nvarchar COLLATE NOCASE,
    Descricao nvarchar COLLATE NOCASE
);

-- Row versions (SQL Server rowversion) of the answers the back office syncs by: 8-byte big-endian
-- blobs from one counter for the whole database, set after every insert and update. The counter
-- starts where a new SQL Server database does (the first row version is 0x00000000000007D1). The
-- other RowVersion columns are plain blobs that the code writes (copies sent by the back office).
-- The view spells the counter's 8 bytes as slices of a table of the 256 bytes (this SQLite has no
-- unhex()); an update trigger skips the update that sets RowVersion itself.
CREATE TABLE RowVersionContador (Valor INTEGER NOT NULL);
INSERT INTO RowVersionContador VALUES (2000);
CREATE VIEW RowVersionAtual AS
SELECT CAST(substr(b, (v >> 56 & 255) + 1, 1) ||
            substr(b, (v >> 48 & 255) + 1, 1) ||
            substr(b, (v >> 40 & 255) + 1, 1) ||
            substr(b, (v >> 32 & 255) + 1, 1) ||
            substr(b, (v >> 24 & 255) + 1, 1) ||
            substr(b, (v >> 16 & 255) + 1, 1) ||
            substr(b, (v >> 8 & 255) + 1, 1) ||
            substr(b, (v >> 0 & 255) + 1, 1) AS BLOB) AS RowVersion
FROM (SELECT Valor AS v, x'000102030405060708090a0b0c0d0e0f101112131415161718191a1b1c1d1e1f202122232425262728292a2b2c2d2e2f303132333435363738393a3b3c3d3e3f404142434445464748494a4b4c4d4e4f505152535455565758595a5b5c5d5e5f606162636465666768696a6b6c6d6e6f707172737475767778797a7b7c7d7e7f808182838485868788898a8b8c8d8e8f909192939495969798999a9b9c9d9e9fa0a1a2a3a4a5a6a7a8a9aaabacadaeafb0b1b2b3b4b5b6b7b8b9babbbcbdbebfc0c1c2c3c4c5c6c7c8c9cacbcccdcecfd0d1d2d3d4d5d6d7d8d9dadbdcdddedfe0e1e2e3e4e5e6e7e8e9eaebecedeeeff0f1f2f3f4f5f6f7f8f9fafbfcfdfeff' AS b FROM RowVersionContador);
CREATE TRIGGER TGTROTA_RespostaCoordenada_RowVersion_INSERT AFTER INSERT ON TGTROTA_RespostaCoordenada BEGIN
    UPDATE RowVersionContador SET Valor = Valor + 1;
    UPDATE TGTROTA_RespostaCoordenada SET RowVersion = (SELECT RowVersion FROM RowVersionAtual) WHERE rowid = NEW.rowid;
END;
CREATE TRIGGER TGTROTA_RespostaCoordenada_RowVersion_UPDATE AFTER UPDATE ON TGTROTA_RespostaCoordenada WHEN NEW.RowVersion IS OLD.RowVersion BEGIN
    UPDATE RowVersionContador SET Valor = Valor + 1;
    UPDATE TGTROTA_RespostaCoordenada SET RowVersion = (SELECT RowVersion FROM RowVersionAtual) WHERE rowid = NEW.rowid;
END;
CREATE TRIGGER TGTROTA_RespostaRota_RowVersion_INSERT AFTER INSERT ON TGTROTA_RespostaRota BEGIN
    UPDATE RowVersionContador SET Valor = Valor + 1;
    UPDATE TGTROTA_RespostaRota SET RowVersion = (SELECT RowVersion FROM RowVersionAtual) WHERE rowid = NEW.rowid;
END;
CREATE TRIGGER TGTROTA_RespostaRota_RowVersion_UPDATE AFTER UPDATE ON TGTROTA_RespostaRota WHEN NEW.RowVersion IS OLD.RowVersion BEGIN
    UPDATE RowVersionContador SET Valor = Valor + 1;
    UPDATE TGTROTA_RespostaRota SET RowVersion = (SELECT RowVersion FROM RowVersionAtual) WHERE rowid = NEW.rowid;
END;
CREATE TRIGGER TGTROTA_RespostaMontagem_RowVersion_INSERT AFTER INSERT ON TGTROTA_RespostaMontagem BEGIN
    UPDATE RowVersionContador SET Valor = Valor + 1;
    UPDATE TGTROTA_RespostaMontagem SET RowVersion = (SELECT RowVersion FROM RowVersionAtual) WHERE rowid = NEW.rowid;
END;
CREATE TRIGGER TGTROTA_RespostaMontagem_RowVersion_UPDATE AFTER UPDATE ON TGTROTA_RespostaMontagem WHEN NEW.RowVersion IS OLD.RowVersion BEGIN
    UPDATE RowVersionContador SET Valor = Valor + 1;
    UPDATE TGTROTA_RespostaMontagem SET RowVersion = (SELECT RowVersion FROM RowVersionAtual) WHERE rowid = NEW.rowid;
END;
