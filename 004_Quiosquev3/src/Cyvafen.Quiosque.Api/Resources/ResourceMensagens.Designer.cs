namespace Cyvafen.Quiosque.Api.Resources {
    using System;
    
    
    /// <summary>
    ///   Uma classe de recurso fortemente tipado, para pesquisar cadeias de caracteres localizadas etc.
    /// </summary>
    // Essa classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder
    // através de uma ferramenta como ResGen ou Visual Studio.
    // Para adicionar ou remover um associado, edite o arquivo .ResX e execute ResGen novamente
    // com a opção /str, ou recrie o projeto do VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ResourceMensagens {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ResourceMensagens() {
        }
        
        /// <summary>
        ///   Retorna a instância de ResourceManager armazenada em cache usada por essa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Cyvafen.Quiosque.Api.Resources.ResourceMensagens", typeof(ResourceMensagens).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Substitui a propriedade CurrentUICulture do thread atual para todas as
        ///   pesquisas de recursos que usam essa classe de recurso fortemente tipado.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Aplicativo Configurado com sucesso!
        ///Para configurar o Web Api, efetue o login e/ou crie uma 
        ///senha para acesso administrativo, acessando em seu computador o seguinte endereço:
        ///&lt;localhost&gt;/api/App/Index/ &lt;Substitua a [sua pasta] pela pasta do programa
        ///Exemplo: localhost/Quiosquev2_homolog/api/App/Index/.
        /// </summary>
        internal static string AplicativoConfigurado {
            get {
                return ResourceManager.GetString("AplicativoConfigurado", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Credencial de acesso ao administrador.
        /// </summary>
        internal static string CredencialAcessoAdministrativo {
            get {
                return ResourceManager.GetString("CredencialAcessoAdministrativo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a WEB API - Credencial incorreta!.
        /// </summary>
        internal static string CredencialIncorreta {
            get {
                return ResourceManager.GetString("CredencialIncorreta", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Sua credencial de acesso está relacionada no corpo desse email. Já providenciamos para que no próximo acesso ao Quiosque Web seja necessário utilizar a credencial abaixo. Essa é a única forma de acessar a tela do administrador..
        /// </summary>
        internal static string EmailCredencialAcesso {
            get {
                return ResourceManager.GetString("EmailCredencialAcesso", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Encontraremos a métrica ideal para envio do email!.
        /// </summary>
        internal static string EmailRecuperarSenhaAdminEnviado {
            get {
                return ResourceManager.GetString("EmailRecuperarSenhaAdminEnviado", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a WEB API - Falha ao se conectar ao servidor de envio de e-mail!.
        /// </summary>
        internal static string FalhaEnvioEmail {
            get {
                return ResourceManager.GetString("FalhaEnvioEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Não há informações disponíveis no momento. Procure o RH para mais informações..
        /// </summary>
        internal static string InformacoesNaoDisponiveisContateORH {
            get {
                return ResourceManager.GetString("InformacoesNaoDisponiveisContateORH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Por favor, informe um endereço de e-mail válido!.
        /// </summary>
        internal static string InformeUmEmailValido {
            get {
                return ResourceManager.GetString("InformeUmEmailValido", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Justificativa excluída com sucesso!.
        /// </summary>
        internal static string JustificativaExcluidaComSucesso {
            get {
                return ResourceManager.GetString("JustificativaExcluidaComSucesso", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Atenção, a justificativa selecionada é inexistente, favor selecionar outra justificativa ou entre em contato com o RH!.
        /// </summary>
        internal static string JustificativaNaoEncontrada {
            get {
                return ResourceManager.GetString("JustificativaNaoEncontrada", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Justificativa salva com sucesso!.
        /// </summary>
        internal static string JustificativaSalvaComSucesso {
            get {
                return ResourceManager.GetString("JustificativaSalvaComSucesso", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Marcação efetuada com sucesso!.
        /// </summary>
        internal static string MarcacaoEfetuadaComSucesso {
            get {
                return ResourceManager.GetString("MarcacaoEfetuadaComSucesso", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Marcações sincronizadas com sucesso!.
        /// </summary>
        internal static string MarcacoesSincronizadasComSucesso {
            get {
                return ResourceManager.GetString("MarcacoesSincronizadasComSucesso", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Atenção: Marcação desativada. Para utilizar essa função, contate o administrador do sistema!.
        /// </summary>
        internal static string ModuloNaoLiberado {
            get {
                return ResourceManager.GetString("ModuloNaoLiberado", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Não foi possível efetuar pois não existem marcações a serem sincronizadas!.
        /// </summary>
        internal static string NaoContemMarcacoesParaSincronizar {
            get {
                return ResourceManager.GetString("NaoContemMarcacoesParaSincronizar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a WEB API - Não foi possivel realizar a apuração das marcações!.
        /// </summary>
        internal static string NaoFoiPossivelApurarMarcacao {
            get {
                return ResourceManager.GetString("NaoFoiPossivelApurarMarcacao", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a WEB API - Não foi possível efetuar a marcação!.
        /// </summary>
        internal static string NaoFoiPossivelEfetuarMarcacao {
            get {
                return ResourceManager.GetString("NaoFoiPossivelEfetuarMarcacao", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Não foi possivel efetuar a sincronização das marcações que foram retidas durante seu deslocamento!.
        /// </summary>
        internal static string NaoFoiPossivelEfetuarSincronizacaoMarcacoes {
            get {
                return ResourceManager.GetString("NaoFoiPossivelEfetuarSincronizacaoMarcacoes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Atenção: Falha de conexão. Não é possível estabelecer conexão com o Banco de Dados. Entre em contato com o administrador do sistema..
        /// </summary>
        internal static string NaoFoiPossivelEstabelecerConexao {
            get {
                return ResourceManager.GetString("NaoFoiPossivelEstabelecerConexao", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Atenção: Falha de conexão. Não é possível obter acesso às configurações do sistema. Entre em contato com o suporte..
        /// </summary>
        internal static string NaoFoiPossivelRetornarConfiguracao {
            get {
                return ResourceManager.GetString("NaoFoiPossivelRetornarConfiguracao", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Não é permitido efetuar justificativa fora período atual!.
        /// </summary>
        internal static string NaoPermitidoEfetuarJustificativaForaDoPeriodoAtual {
            get {
                return ResourceManager.GetString("NaoPermitidoEfetuarJustificativaForaDoPeriodoAtual", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Não é permitido excluir justificativa com tratamento já realizado pelo supervisor. Favor entrar em contato com o RH para efetuar mudanças!.
        /// </summary>
        internal static string NaoPermitidoExcluirJustificativaComStatusJaAlterado {
            get {
                return ResourceManager.GetString("NaoPermitidoExcluirJustificativaComStatusJaAlterado", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Nenhum período de apuração encontrado. Entre em contato com o RH!.
        /// </summary>
        internal static string PeriodoApuracaoNaoEncontrado {
            get {
                return ResourceManager.GetString("PeriodoApuracaoNaoEncontrado", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Senha alterada com sucesso!.
        /// </summary>
        internal static string SenhaAlteradaComSucesso {
            get {
                return ResourceManager.GetString("SenhaAlteradaComSucesso", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a WEB API - Atenção, a senha digitada está incorreta, tente novamente!.
        /// </summary>
        internal static string SenhaIncorretaTenteNovamente {
            get {
                return ResourceManager.GetString("SenhaIncorretaTenteNovamente", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a A nova senha e a atual são iguais. Favor informar uma senha diferente da atual!.
        /// </summary>
        internal static string SenhaNovaIgualAtual {
            get {
                return ResourceManager.GetString("SenhaNovaIgualAtual", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Não é possível continuar, a senha atual e a nova senha devem ser iguais!.
        /// </summary>
        internal static string SenhaNovaNaoConfere {
            get {
                return ResourceManager.GetString("SenhaNovaNaoConfere", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Sua sessão expirou, por favor, efetue login novamente!.
        /// </summary>
        internal static string SessaoExpirada {
            get {
                return ResourceManager.GetString("SessaoExpirada", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Esse e-mail destina-se a certificar de que as configurações de e-mail foram gravadas corretamente.
        ///
        ///Seu conteúdo deverá ser apagado pela pessoa que o recebeu.. Operation: LIB_EML_001.
        /// </summary>
        internal static string TesteEnvioEmail {
            get {
                return ResourceManager.GetString("TesteEnvioEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a WEB API - O e-mail não foi enviado, verifique se o endereço está correto!.
        /// </summary>
        internal static string TesteEnvioEmailFalha {
            get {
                return ResourceManager.GetString("TesteEnvioEmailFalha", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a E-mail enviado com sucesso, verifique sua caixa de entrada!.
        /// </summary>
        internal static string TesteEnvioEmailSucesso {
            get {
                return ResourceManager.GetString("TesteEnvioEmailSucesso", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a WEB API - Todos os campos são obrigatórios!.
        /// </summary>
        internal static string TodosCamposObrigatorios {
            get {
                return ResourceManager.GetString("TodosCamposObrigatorios", resourceCulture);
            }
        }
    }
}
