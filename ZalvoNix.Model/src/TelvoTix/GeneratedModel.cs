namespace ZalvoNix.Model.TelvoTix
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Data.Services.Common;
    using System.Data.Services.Client;
    
    /// <summary>
    /// There are no comments for ZalvoNix.Common.Entity.CONSULTORIA_IndicadorDistribuidora in the schema.
    /// </summary>
    /// <KeyProperties>
    /// IdIndicadorDistribuidora
    /// </KeyProperties>
    [EntitySet("CONSULTORIA_IndicadorDistribuidora")]
    [DataServiceKey("IdIndicadorDistribuidora")]
    public class CONSULTORIA_IndicadorDistribuidora : INotifyPropertyChanged
    {
        /// <summary>
        /// Create a new CONSULTORIA_IndicadorDistribuidora object.
        /// </summary>
        /// <param name="idIndicadorDistribuidora">Initial value of IdIndicadorDistribuidora.</param>
        /// <param name="idIndicador">Initial value of IdIndicador.</param>
        /// <param name="idDistribuidora">Initial value of IdDistribuidora.</param>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public static CONSULTORIA_IndicadorDistribuidora CreateCONSULTORIA_IndicadorDistribuidora(int idIndicadorDistribuidora, int idIndicador, int idDistribuidora)
        {
            CONSULTORIA_IndicadorDistribuidora cONSULTORIA_IndicadorDistribuidora = new CONSULTORIA_IndicadorDistribuidora();
            cONSULTORIA_IndicadorDistribuidora.IdIndicadorDistribuidora = idIndicadorDistribuidora;
            cONSULTORIA_IndicadorDistribuidora.IdIndicador = idIndicador;
            cONSULTORIA_IndicadorDistribuidora.IdDistribuidora = idDistribuidora;
            return cONSULTORIA_IndicadorDistribuidora;
        }
        /// <summary>
        /// There are no comments for Property IdIndicadorDistribuidora in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int IdIndicadorDistribuidora
        {
            get
            {
                return this._IdIndicadorDistribuidora;
            }
            set
            {
                this._IdIndicadorDistribuidora = value;
                this.OnPropertyChanged("IdIndicadorDistribuidora");
            }
        }
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private int _IdIndicadorDistribuidora;
        /// <summary>
        /// There are no comments for Property IdIndicador in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int IdIndicador
        {
            get
            {
                return this._IdIndicador;
            }
            set
            {
                this._IdIndicador = value;
                this.OnPropertyChanged("IdIndicador");
            }
        }
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private int _IdIndicador;
        /// <summary>
        /// There are no comments for Property IdDistribuidora in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int IdDistribuidora
        {
            get
            {
                return this._IdDistribuidora;
            }
            set
            {
                this._IdDistribuidora = value;
                this.OnPropertyChanged("IdDistribuidora");
            }
        }
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private int _IdDistribuidora;
        /// <summary>
        /// There are no comments for Property Ativo in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public Nullable<bool> Ativo
        {
            get
            {
                return this._Ativo;
            }
            set
            {
                this._Ativo = value;
                this.OnPropertyChanged("Ativo");
            }
        }
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private Nullable<bool> _Ativo;
        /// <summary>
        /// There are no comments for Property RowId in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public byte[] RowId
        {
            get
            {
                if ((this._RowId != null))
                {
                    return ((byte[])(this._RowId.Clone()));
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this._RowId = value;
                this.OnPropertyChanged("RowId");
            }
        }
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private byte[] _RowId;
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public event PropertyChangedEventHandler PropertyChanged;
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        protected virtual void OnPropertyChanged(string property)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
    }
    /// <summary>
    /// There are no comments for ZalvoNix.Common.Entity.Distribuidora in the schema.
    /// </summary>
    /// <KeyProperties>
    /// IDDistribuidora
    /// </KeyProperties>
    [EntitySet("Distribuidora")]
    [DataServiceKey("IDDistribuidora")]
    public class Distribuidora : INotifyPropertyChanged
    {
        /// <summary>
        /// Create a new Distribuidora object.
        /// </summary>
        /// <param name="iDDistribuidora">Initial value of IDDistribuidora.</param>
        /// <param name="nome">Initial value of Nome.</param>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public static Distribuidora CreateDistribuidora(int iDDistribuidora, string nome)
        {
            Distribuidora distribuidora = new Distribuidora();
            distribuidora.IDDistribuidora = iDDistribuidora;
            distribuidora.Nome = nome;
            return distribuidora;
        }
        /// <summary>
        /// There are no comments for Property IDDistribuidora in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int IDDistribuidora
        {
            get
            {
                return this._IDDistribuidora;
            }
            set
            {
                this._IDDistribuidora = value;
                this.OnPropertyChanged("IDDistribuidora");
            }
        }
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private int _IDDistribuidora;
        /// <summary>
        /// There are no comments for Property Nome in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public string Nome
        {
            get
            {
                return this._Nome;
            }
            set
            {
                this._Nome = value;
                this.OnPropertyChanged("Nome");
            }
        }
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private string _Nome;
        /// <summary>
        /// There are no comments for Property Ativo in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public Nullable<bool> Ativo
        {
            get
            {
                return this._Ativo;
            }
            set
            {
                this._Ativo = value;
                this.OnPropertyChanged("Ativo");
            }
        }
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private Nullable<bool> _Ativo;
        /// <summary>
        /// There are no comments for DistribuidoraEmpresa in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public DataServiceCollection<DistribuidoraEmpresa> DistribuidoraEmpresa
        {
            get
            {
                return this._DistribuidoraEmpresa;
            }
            set
            {
                this._DistribuidoraEmpresa = value;
                this.OnPropertyChanged("DistribuidoraEmpresa");
            }
        }
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private DataServiceCollection<DistribuidoraEmpresa> _DistribuidoraEmpresa = new DataServiceCollection<DistribuidoraEmpresa>(null, TrackingMode.None);
        /// <summary>
        /// There are no comments for CONSULTORIA_DistribuidoraEmpresaClassificacao in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public DataServiceCollection<CONSULTORIA_DistribuidoraEmpresaClassificacao> CONSULTORIA_DistribuidoraEmpresaClassificacao
        {
            get
            {
                return this._CONSULTORIA_DistribuidoraEmpresaClassificacao;
            }
            set
            {
                this._CONSULTORIA_DistribuidoraEmpresaClassificacao = value;
                this.OnPropertyChanged("CONSULTORIA_DistribuidoraEmpresaClassificacao");
            }
        }
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private DataServiceCollection<CONSULTORIA_DistribuidoraEmpresaClassificacao> _CONSULTORIA_DistribuidoraEmpresaClassificacao = new DataServiceCollection<CONSULTORIA_DistribuidoraEmpresaClassificacao>(null, TrackingMode.None);
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public event PropertyChangedEventHandler PropertyChanged;
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        protected virtual void OnPropertyChanged(string property)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
    }
    /// <summary>
    /// There are no comments for ZalvoNix.Common.Entity.CONSULTORIA_AnaliseMetaTipo in the schema.
    /// </summary>
    /// <KeyProperties>
    /// IdAnaliseMetaTipo
    /// </KeyProperties>
    [DataServiceKey("IdAnaliseMetaTipo")]
    [EntitySet("CONSULTORIA_AnaliseMetaTipo")]
    public class CONSULTORIA_AnaliseMetaTipo : INotifyPropertyChanged
    {
        /// <summary>
        /// Create a new CONSULTORIA_AnaliseMetaTipo object.
        /// </summary>
        /// <param name="idAnaliseMetaTipo">Initial value of IdAnaliseMetaTipo.</param>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public static CONSULTORIA_AnaliseMetaTipo CreateCONSULTORIA_AnaliseMetaTipo(int idAnaliseMetaTipo)
        {
            CONSULTORIA_AnaliseMetaTipo cONSULTORIA_AnaliseMetaTipo = new CONSULTORIA_AnaliseMetaTipo();
            cONSULTORIA_AnaliseMetaTipo.IdAnaliseMetaTipo = idAnaliseMetaTipo;
            return cONSULTORIA_AnaliseMetaTipo;
        }
        /// <summary>
        /// There are no comments for Property IdAnaliseMetaTipo in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int IdAnaliseMetaTipo
        {
            get
            {
                return this._IdAnaliseMetaTipo;
            }
            set
            {
                this._IdAnaliseMetaTipo = value;
                this.OnPropertyChanged("IdAnaliseMetaTipo");
            }
        }
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private int _IdAnaliseMetaTipo;
        /// <summary>
        /// There are no comments for Property Nome in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public string Nome
        {
            get
            {
                return this._Nome;
            }
            set
            {
                this._Nome = value;
                this.OnPropertyChanged("Nome");
            }
        }
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private string _Nome;
        /// <summary>
        /// There are no comments for Property Ativo in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public Nullable<bool> Ativo
        {
            get
            {
                return this._Ativo;
            }
            set
            {
                this._Ativo = value;
                this.OnPropertyChanged("Ativo");
            }
        }
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private Nullable<bool> _Ativo;
        /// <summary>
        /// There are no comments for Property RowId in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public byte[] RowId
        {
            get
            {
                if ((this._RowId != null))
                {
                    return ((byte[])(this._RowId.Clone()));
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this._RowId = value;
                this.OnPropertyChanged("RowId");
            }
        }
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private byte[] _RowId;
        /// <summary>
        /// There are no comments for CONSULTORIA_Indicador in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public DataServiceCollection<CONSULTORIA_Indicador> CONSULTORIA_Indicador
        {
            get
            {
                return this._CONSULTORIA_Indicador;
            }
            set
            {
                this._CONSULTORIA_Indicador = value;
                this.OnPropertyChanged("CONSULTORIA_Indicador");
            }
        }
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private DataServiceCollection<CONSULTORIA_Indicador> _CONSULTORIA_Indicador = new DataServiceCollection<CONSULTORIA_Indicador>(null, TrackingMode.None);
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public event PropertyChangedEventHandler PropertyChanged;
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        protected virtual void OnPropertyChanged(string property)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
    }
    /// <summary>
    /// There are no comments for ZalvoNix.Common.Entity.CONSULTORIA_Classificacao in the schema.
    /// </summary>
    /// <KeyProperties>
    /// IdClassificacao
    /// </KeyProperties>
    [DataServiceKey("IdClassificacao")]
    [EntitySet("CONSULTORIA_Classificacao")]
    public class CONSULTORIA_Classificacao : INotifyPropertyChanged
    {
        /// <summary>
        /// Create a new CONSULTORIA_Classificacao object.
        /// </summary>
        /// <param name="idClassificacao">Initial value of IdClassificacao.</param>
        /// <param name="idClassificacaoTipo">Initial value of IdClassificacaoTipo.</param>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public static CONSULTORIA_Classificacao CreateCONSULTORIA_Classificacao(int idClassificacao, int idClassificacaoTipo)
        {
            CONSULTORIA_Classificacao cONSULTORIA_Classificacao = new CONSULTORIA_Classificacao();
            cONSULTORIA_Classificacao.IdClassificacao = idClassificacao;
            cONSULTORIA_Classificacao.IdClassificacaoTipo = idClassificacaoTipo;
            return cONSULTORIA_Classificacao;
        }
        /// <summary>
        /// There are no comments for Property IdClassificacao in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int IdClassificacao
        {
            get
            {
                return this._IdClassificacao;
            }
            set
            {
                this._IdClassificacao = value;
                this.OnPropertyChanged("IdClassificacao");
            }
        }
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private int _IdClassificacao;
        /// <summary>
        /// There are no comments for Property IdClassificacaoTipo in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int IdClassificacaoTipo
        {
            get
            {
                return this._IdClassificacaoTipo;
            }
            set
            {
                this._IdClassificacaoTipo = value;
                this.OnPropertyChanged("IdClassificacaoTipo");
            }
        }
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private int _IdClassificacaoTipo;
        /// <summary>
        /// There are no comments for Property IdClassificacaoPai in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public Nullable<int> IdClassificacaoPai
        {
            get
            {
                return this._IdClassificacaoPai;
            }
            set
            {
                this._IdClassificacaoPai = value;
                this.OnPropertyChanged("IdClassificacaoPai");
            }
        }
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private Nullable<int> _IdClassificacaoPai;
        /// <summary>
        /// There are no comments for Property Nome in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public string Nome
        {
            get
            {
                return this._Nome;
            }
            set
            {
                this._Nome = value;
                this.OnPropertyChanged("Nome");
            }
        }
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private string _Nome;
        /// <summary>
        /// There are no comments for Property Ativo in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public Nullable<bool> Ativo
        {
            get
            {
                return this._Ativo;
            }
            set
            {
                this._Ativo = value;
                this.OnPropertyChanged("Ativo");
            }
        }
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private Nullable<bool> _Ativo;
        /// <summary>
        /// There are no comments for Property RowId in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public byte[] RowId
        {
            get
            {
                if ((this._RowId != null))
                {
                    return ((byte[])(this._RowId.Clone()));
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this._RowId = value;
                this.OnPropertyChanged("RowId");
            }
        }
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private byte[] _RowId;
        /// <summary>
        /// There are no comments for Property IdDistribuidora in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public Nullable<int> IdDistribuidora
        {
            get
            {
                return this._IdDistribuidora;
            }
            set
            {
                this._IdDistribuidora = value;
                this.OnPropertyChanged("IdDistribuidora");
            }
        }
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private Nullable<int> _IdDistribuidora;
        /// <summary>
        /// There are no comments for Property IdDistribuidoraEmpresa in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public Nullable<int> IdDistribuidoraEmpresa
        {
            get
            {
                return this._IdDistribuidoraEmpresa;
            }
            set
            {
                this._IdDistribuidoraEmpresa = value;
                this.OnPropertyChanged("IdDistribuidoraEmpresa");
            }
        }
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private Nullable<int> _IdDistribuidoraEmpresa;
        /// <summary>
        /// There are no comments for CONSULTORIA_ClassificacaoTipo in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public CONSULTORIA_ClassificacaoTipo CONSULTORIA_ClassificacaoTipo
        {
            get
            {
                return this._CONSULTORIA_ClassificacaoTipo;
            }
            set
            {
                this._CONSULTORIA_ClassificacaoTipo = value;
                this.OnPropertyChanged("CONSULTORIA_ClassificacaoTipo");
            }
        }
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private CONSULTORIA_ClassificacaoTipo _CONSULTORIA_ClassificacaoTipo;
        /// <summary>
        /// There are no comments for CONSULTORIA_IndicadorClassificacao in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public DataServiceCollection<CONSULTORIA_IndicadorClassificacao> CONSULTORIA_IndicadorClassificacao
        {
            get
            {
                return this._CONSULTORIA_IndicadorClassificacao;
            }
            set
            {
                this._CONSULTORIA_IndicadorClassificacao = value;
                this.OnPropertyChanged("CONSULTORIA_IndicadorClassificacao");
            }
        }
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private DataServiceCollection<CONSULTORIA_IndicadorClassificacao> _CONSULTORIA_IndicadorClassificacao = new DataServiceCollection<CONSULTORIA_IndicadorClassificacao>(null, TrackingMode.None);
        /// <summary>
        /// There are no comments for CONSULTORIA_DistribuidoraEmpresaClassificacao in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public DataServiceCollection<CONSULTORIA_DistribuidoraEmpresaClassificacao> CONSULTORIA_DistribuidoraEmpresaClassificacao
        {
            get
            {
                return this._CONSULTORIA_DistribuidoraEmpresaClassificacao;
            }
            set
            {
                this._CONSULTORIA_DistribuidoraEmpresaClassificacao = value;
                this.OnPropertyChanged("CONSULTORIA_DistribuidoraEmpresaClassificacao");
            }
        }
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private DataServiceCollection<CONSULTORIA_DistribuidoraEmpresaClassificacao> _CONSULTORIA_DistribuidoraEmpresaClassificacao = new DataServiceCollection<CONSULTORIA_DistribuidoraEmpresaClassificacao>(null, TrackingMode.None);
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public event PropertyChangedEventHandler PropertyChanged;
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        protected virtual void OnPropertyChanged(string property)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
    }
    /// <summary>
    /// There are no comments for ZalvoNix.Common.Entity.CONSULTORIA_ClassificacaoTipo in the schema.
    /// </summary>
    /// <KeyProperties>
    /// IdClassificacaoTipo
    /// </KeyProperties>
    [EntitySet("CONSULTORIA_ClassificacaoTipo")]
    [DataServiceKey("IdClassificacaoTipo")]
    public class CONSULTORIA_ClassificacaoTipo : INotifyPropertyChanged
    {
        /// <summary>
        /// Create a new CONSULTORIA_ClassificacaoTipo object.
        /// </summary>
        /// <param name="idClassificacaoTipo">Initial value of IdClassificacaoTipo.</param>
        /// <param name="permiteFilho">Initial value of PermiteFilho.</param>
        /// <param name="super">Initial value of Super.</param>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public static CONSULTORIA_ClassificacaoTipo CreateCONSULTORIA_ClassificacaoTipo(int idClassificacaoTipo, bool permiteFilho, bool super)
        {
            CONSULTORIA_ClassificacaoTipo cONSULTORIA_ClassificacaoTipo = new CONSULTORIA_ClassificacaoTipo();
            cONSULTORIA_ClassificacaoTipo.IdClassificacaoTipo = idClassificacaoTipo;
            cONSULTORIA_ClassificacaoTipo.PermiteFilho = permiteFilho;
            cONSULTORIA_ClassificacaoTipo.Super = super;
            return cONSULTORIA_ClassificacaoTipo;
        }
        /// <summary>
        /// There are no comments for Property IdClassificacaoTipo in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int IdClassificacaoTipo
        {
            get
            {
                return this._IdClassificacaoTipo;
            }
            set
            {
                this._IdClassificacaoTipo = value;
                this.OnPropertyChanged("IdClassificacaoTipo");
            }
        }
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private int _IdClassificacaoTipo;
        /// <summary>
        /// There are no comments for Property Nome in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public string Nome
        {
            get
            {
                return this._Nome;
            }
            set
            {
                this._Nome = value;
                this.OnPropertyChanged("Nome");
            }
        }
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private string _Nome;
        /// <summary>
        /// There are no comments for Property PermiteFilho in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public bool PermiteFilho
        {
            get
            {
                return this._PermiteFilho;
            }
            set
            {
                this._PermiteFilho = value;
                this.OnPropertyChanged("PermiteFilho");
            }
        }
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private bool _PermiteFilho;
        /// <summary>
        /// There are no comments for Property Super in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public bool Super
        {
            get
            {
                return this._Super;
            }
            set
            {
                this._Super = value;
                this.OnPropertyChanged("Super");
            }
        }
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private bool _Super;
        /// <summary>
        /// There are no comments for Property Ativo in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public Nullable<bool> Ativo
        {
            get
            {
                return this._Ativo;
            }
            set
            {
                this._Ativo = value;
                this.OnPropertyChanged("Ativo");
            }
        }
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private Nullable<bool> _Ativo;
        /// <summary>
        /// There are no comments for Property RowId in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public byte[] RowId
        {
            get
            {
                if ((this._RowId != null))
                {
                    return ((byte[])(this._RowId.Clone()));
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this._RowId = value;
                this.OnPropertyChanged("RowId");
            }
        }
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private byte[] _RowId;
        /// <summary>
        /// There are no comments for CONSULTORIA_Classificacao in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public DataServiceCollection<CONSULTORIA_Classificacao> CONSULTORIA_Classificacao
        {
            get
            {
                return this._CONSULTORIA_Classificacao;
            }
            set
            {
                this._CONSULTORIA_Classificacao = value;
                this.OnPropertyChanged("CONSULTORIA_Classificacao");
            }
        }
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private DataServiceCollection<CONSULTORIA_Classificacao> _CONSULTORIA_Classificacao = new DataServiceCollection<CONSULTORIA_Classificacao>(null, TrackingMode.None);
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public event PropertyChangedEventHandler PropertyChanged;
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        protected virtual void OnPropertyChanged(string property)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
    }
}
