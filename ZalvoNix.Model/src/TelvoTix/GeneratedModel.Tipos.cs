namespace ZalvoNix.Model.TelvoTix
{
    // The element types of GeneratedModel.cs's navigation collections, missing from it; nothing
    // reads their members, so they are declared empty.
    public class DistribuidoraEmpresa { }
    public class CONSULTORIA_DistribuidoraEmpresaClassificacao { }
    public class CONSULTORIA_Indicador { }
    public class CONSULTORIA_IndicadorClassificacao { }
}
