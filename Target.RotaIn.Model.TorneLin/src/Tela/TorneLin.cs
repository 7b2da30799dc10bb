/*
 * Maps database tables to plain entity classes through data-annotation attributes, so that an ORM
 * reading those attributes can load and save them. The classes are screens and their usage types,
 * permission links from a screen to a permission and on to a profile, users and their panel access
 * log, distributors with their server and Unet, and each distributor's product-panel record. Each
 * relation pairs an int key property with a navigation property whose ForeignKey attribute names
 * that int property. A few NotMapped properties compute values from mapped ones when read, and
 * they work only once the related rows they read are loaded.
 */
using Target.RotaIn.Model.Base;

namespace Target.RotaIn.Model.TorneLin.Tela
{
    /// <summary>
    /// A screen or menu entry row. Serializable allows it to go through binary or session
    /// serialization along with its loaded TIPO_USO.
    /// </summary>
    [System.Serializable()]
    [System.ComponentModel.DataAnnotations.Schema.Table(@"Tela")]
    public class TelaTO : BaseTO
    {
        [System.ComponentModel.DataAnnotations.Schema.Column("IDTela")]
        [System.ComponentModel.DataAnnotations.Key]
        public int ID { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.Column("TelaDesc")]
        public string TELA_DESCRICAO { get; set; }

        /// <summary>
        /// Nullable, so a row may carry no parent menu code at all.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.Column("MenuPaiCodigo")]
        public int? CODIGO_MENU_PAI { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.Column("MenuDesc")]
        public string MENU_DESCRICAO { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.Column("Posicao")]
        public int POSICAO { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.Column("Ativo")]
        public bool ATIVO { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.Column("Link")]
        public string LINK { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.Column("IsMenu")]
        public bool IS_MENU { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.Column("IDTipoUso")]
        public int ID_TIPO_USO { get; set; }

        /// <summary>
        /// The ForeignKey argument is the property name ID_TIPO_USO, not the column name IDTipoUso,
        /// so renaming that property means changing this string too.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("ID_TIPO_USO")]
        public TipoUsoTO TIPO_USO { get; set; }
    }
}

namespace Target.RotaIn.Model.TorneLin.Servidor
{
    /// <summary>
    /// Server row. Its IP is the value DistribuidoraTO exposes as DB_SERVER.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.Table(@"Server")]
    public class ServidorTO : BaseTO
    {
        [System.ComponentModel.DataAnnotations.Key]
        [System.ComponentModel.DataAnnotations.Schema.Column("IDServer")]
        public int ID { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.Column("IP")]
        public string IP { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.Column("DbDefaultLocation")]
        public string DB_DEFAULT_LOCATION { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.Column("BdTarget")]
        public bool BD_TARGET { get; set; }
    }
}

namespace Target.RotaIn.Model.TorneLin.Usuario
{
    /// <summary>
    /// One row per recorded panel access. Both user and distributor ids are non-nullable ints, so
    /// each log row must reference a distributor.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.Table(@"LogAcessoPainel")]
    public class LogAcessoTO : BaseTO
    {
        [System.ComponentModel.DataAnnotations.Key]
        [System.ComponentModel.DataAnnotations.Schema.Column("IdLogAcesso")]
        public int ID { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.Column("IdUsuario")]
        public int ID_USUARIO { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("ID_USUARIO")]
        public UsuarioTO USUARIO { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.Column("IdDistribuidoraAcesso")]
        public int ID_DISTRIBUIDORA { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("ID_DISTRIBUIDORA")]
        public Distribuidora.DistribuidoraTO DISTRIBUIDORA { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.Column("IP")]
        public string IP { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.Column("Url")]
        public string URL { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.Column("UrlAnterior")]
        public string URL_ANTERIOR { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.Column("ParametroUrl")]
        public string PARAMETRO_URL { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.Column("Navegador")]
        public string NAVEGADOR { get; set; }

        /// <summary>
        /// The property name differs from the column name Dados, so queries on this property go to
        /// that column.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.Column("Dados")]
        public string DADOS_FORMULARIO { get; set; }
    }
}

namespace Target.RotaIn.Model.TorneLin.ProdutoPainel
{
    /// <summary>
    /// Ties a distributor to a product panel using plain int ids, with no navigation properties, so
    /// loading this row never brings related rows with it.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.Table(@"DistribuidoraProdutoPainel")]
    public class DistribuidoraProdutoPainelTO : BaseTO
    {
        [System.ComponentModel.DataAnnotations.Schema.Column("IDDistribuidoraProdutoPainel")]
        [System.ComponentModel.DataAnnotations.Key]
        public int ID { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.Column("IDDistribuidora")]
        public int DISTRIBUIDORA_ID { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.Column("IDProdutoPainel")]
        public int PRODUTO_PAINEL_ID { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.Column("Utiliza")]
        public bool? UTILIZA { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.Column("HostName")]
        public string HOST_NAME { get; set; }

        /// <summary>
        /// Maps to the ChaveRetaguarda column even though the property is named MAQUINA_ID.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.Column("ChaveRetaguarda")]
        public string MAQUINA_ID { get; set; }

        /// <summary>
        /// Nullable, so a record can exist with no license count set.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.Column("QtdeLicenca")]
        public int? QUANTIADE_LICENCA { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.Column("IDUsuarioUltAlteracao")]
        public int? USUARIO_ID_ULT_ALTERACAO { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.Column("DataUltAlteracao")]
        public System.DateTime? DATA_ULT_ALTERACAO { get; set; }
    }

    public class ProdutoPainelTO { }
}

namespace Target.RotaIn.Model.TorneLin.Usuario
{
    /// <summary>
    /// User row. ID_DISTIBUIDORA drives the computed TARGET flag.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.Table(@"Usuario")]
    public class UsuarioTO : BaseTO
    {
        [System.ComponentModel.DataAnnotations.Key]
        [System.ComponentModel.DataAnnotations.Schema.Column("IDUsuario")]
        public int ID { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.Column("Ativo")]
        public bool? ATIVO { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.Column("DataCadastro")]
        public System.DateTime? DATA_CADASTRO { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.Column("Email")]
        public string EMAIL { get; set; }

        /// <summary>
        /// Nullable. Null and 0 are told apart by TARGET.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.Column("IDDistribuidora")]
        public int? ID_DISTIBUIDORA { get; set; }

        /// <summary>
        /// Computed and not stored, so it cannot be used in a query that the ORM translates to SQL.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public bool TARGET
        {
            get
            {
                // Only an explicit 0 yields true. For example, null gives false, 0 gives true and
                // 12 gives false.
                if (ID_DISTIBUIDORA.HasValue && ID_DISTIBUIDORA.Value == 0)
                    return true;

                return false;
            }
        }

        [System.ComponentModel.DataAnnotations.Schema.Column("IDPerfil")]
        public int? ID_PERFIL { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.Column("Login")]
        public string LOGIN { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.Column("Nome")]
        public string NOME { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.Column("Senha")]
        public string SENHA { get; set; }

        /// <summary>
        /// Settable but NotMapped, so the value stays only on the in-memory instance and is lost
        /// when the row is reloaded.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public bool LOGIN_AUTOMATICO { get; set; }
    }
}

namespace Target.RotaIn.Model.TorneLin.Tela
{
    /// <summary>
    /// Usage type referenced by TelaTO through ID_TIPO_USO.
    /// </summary>
    [System.Serializable()]
    [System.ComponentModel.DataAnnotations.Schema.Table(@"TipoUso")]
    public class TipoUsoTO : BaseTO
    {
        [System.ComponentModel.DataAnnotations.Schema.Column("IDTipoUso")]
        [System.ComponentModel.DataAnnotations.Key]
        public int ID { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.Column("Descricao")]
        public string DESCRICAO { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.Column("Ativo")]
        public bool ATIVO { get; set; }
    }
}

namespace Target.RotaIn.Model.TorneLin.Distribuidora
{
    /// <summary>
    /// Distributor row. It holds the database name and, through SERVIDOR, the server that hosts
    /// that database.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.Table(@"Distribuidora")]
    public class DistribuidoraTO : BaseTO
    {
        [System.ComponentModel.DataAnnotations.Key]
        [System.ComponentModel.DataAnnotations.Schema.Column("IDDistribuidora")]
        public int ID { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.Column("Nome")]
        public string NOME { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.Column("DbName")]
        public string DB_NAME { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.Column("IDServer")]
        public int ID_SERVER { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("ID_SERVER")]
        public Servidor.ServidorTO SERVIDOR { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string DB_SERVER
        {
            // Reads the navigation property, not ID_SERVER, so it returns null whenever SERVIDOR
            // was not loaded, even when ID_SERVER is set.
            get { return SERVIDOR != null ? SERVIDOR.IP : null; }
        }

        [System.ComponentModel.DataAnnotations.Schema.Column("IDTipoCliente")]
        public int CODIGO_TIPO_CLIENTE { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public TipoCliente? TIPO_CLIENTE
        {
            get
            {
                // Never null, because CODIGO_TIPO_CLIENTE is a non-nullable int. An int with no
                // matching TipoCliente member is still cast without error.
                return ((TipoCliente?)CODIGO_TIPO_CLIENTE);
            }
            set
            {
                // Reads value.Value, so assigning null throws InvalidOperationException instead of
                // clearing the code.
                this.CODIGO_TIPO_CLIENTE = (int)value.Value;
            }
        }

        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string DATA_VALUE_ACCESS
        {
            get
            {
                // Joins id, server and database name with '@'. For example, ID 7, DB_SERVER "srv1"
                // and DB_NAME "dist7" give "7@srv1@dist7". With SERVIDOR not loaded, string.Format
                // writes the null as empty, giving "7@@dist7".
                return string.Format("{0}@{1}@{2}", ID, DB_SERVER, DB_NAME);
            }
        }

        /// <summary>
        /// Has no mapping attribute, so whether and how it is filled is left to the ORM's
        /// conventions.
        /// </summary>
        public System.Collections.Generic.List<DistribuidoraEmpresaTO> EMPRESAS { get; set; }

        /// <summary>
        /// Nullable, so a distributor may have no Unet and UNET then stays null.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.Column("IDUnet")]
        public int? ID_UNET { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("ID_UNET")]
        public Unet.UnetTO UNET { get; set; }
    }
}

namespace Target.RotaIn.Model.TorneLin.Permissao
{
    /// <summary>
    /// Links one screen to one permission. The key column IDPermissaoTela is what
    /// TelaPermissaoPerfilTO references.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.Table(@"TelaPermissao")]
    public class TelaPermissaoTO : BaseTO
    {
        [System.ComponentModel.DataAnnotations.Schema.Column("IDPermissaoTela")]
        [System.ComponentModel.DataAnnotations.Key]
        public int ID { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.Column("IDTela")]
        public int ID_TELA { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("ID_TELA")]
        public Tela.TelaTO TELA { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.Column("IDPermissao")]
        public int ID_PERMISSAO { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("ID_PERMISSAO")]
        public PermissaoTO PERMISSAO { get; set; }

        /// <summary>
        /// Nullable, so three states are possible: true, false or unset.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.Column("UsoExclusivoTarget")]
        public bool? USO_EXCLUSIVO_TARGET { get; set; }
    }

    /// <summary>
    /// Grants one screen-permission link to a profile. Reaching the screen or permission from here
    /// takes two hops: PERMISSAO_TELA, then TELA or PERMISSAO.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.Table(@"TelaPermissaoPerfil")]
    public class TelaPermissaoPerfilTO : BaseTO
    {
        [System.ComponentModel.DataAnnotations.Key]
        [System.ComponentModel.DataAnnotations.Schema.Column("IDPerfilPermissao")]
        public int ID { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.Column("IDPerfil")]
        public int ID_PERFIL { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("ID_PERFIL")]
        public PerfilTO PERFIL { get; set; }

        /// <summary>
        /// Holds the key of TelaPermissaoTO, whose column is also named IDPermissaoTela.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.Column("IDPermissaoTela")]
        public int ID_PERMISSAO_TELA { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("ID_PERMISSAO_TELA")]
        public TelaPermissaoTO PERMISSAO_TELA { get; set; }
    }
}

namespace Target.RotaIn.Model.TorneLin.Unet
{
    /// <summary>
    /// Unet row, optionally referenced by DistribuidoraTO.ID_UNET.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.Table(@"Unet")]
    public class UnetTO : BaseTO
    {
        [System.ComponentModel.DataAnnotations.Schema.Column("IdUnet")]
        [System.ComponentModel.DataAnnotations.Key]
        public int ID { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.Column("Descricao")]
        public string DESCRICAO { get; set; }
    }
}
