/*
 * Writes an audit record for an NHibernate post-operation event, attributed to the user held in
 * the current web session. SalvarLog returns early unless both a session user exists and the
 * entity's type exposes a public member named NomeTabela (any letter case). It then builds a list
 * of CampoLog entries from the entity's identifier properties and its state arrays. It stores that
 * list in a LogWebBanco through its own NHibernate session and transaction. AdicionarCampos covers
 * the case where only one of the state arrays is present.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Web;
using Cyvafen.Dominio.Entidades;
using NHibernate.Event;

namespace Cyvafen.Repositorio.Helpers
{
    /// <summary>
    /// Classe que efetua a rotina de Log utilizando o usuário da sessão web no processo.
    /// </summary>
    public class LogBanco
    {
        /// <summary>
        /// Returns true as soon as any public member's name lowercases to "nometabela", so a
        /// property, field or method with that name all count. The entity's runtime type is handed
        /// back through type so the caller can record its name.
        /// </summary>
        private static bool VerificarGravarLog(object entidade, out Type type)
        {
            type = entidade.GetType();
            foreach (MemberInfo memberInfo in type.GetMembers())
            {
                if (memberInfo.Name.ToLower() == "nometabela")
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Builds field entries and saves one log row per call. When both state arrays are given,
        /// it records identifier fields and changed properties; otherwise it delegates to
        /// AdicionarCampos with whichever array is not null.
        /// </summary>
        public void SalvarLog(string tipoAtualizacao, object[] state, object[] oldState,
            AbstractPostDatabaseOperationEvent evento)
        {
            // Without an HTTP context, session or "usuario" entry, nothing is logged. A session
            // value of another type makes the cast throw.
            var usuario = (Usuario) HttpContext.Current?.Session?["usuario"];
            if (usuario == null)
                return;

            var gravarLog = VerificarGravarLog(evento.Entity, out var type);
            if (!gravarLog)
                return;

            var campos = new List<CampoLog>();
            if (state != null && oldState != null)
            {
                var retorno = new StringBuilder();
                try
                {
                    // Walks the public properties of the identifier object, so an identifier type
                    // with no public properties adds no key fields here.
                    foreach (var item in new List<PropertyInfo>(evento.Id.GetType().GetProperties()))
                    {
                        var valor = item.GetValue(evento.Id, null);
                        if (valor != null)
                        {
                            // A value whose text contains "entidade" is replaced by the value of
                            // its type's first reflected property. A reflection failure stores the
                            // error text instead of stopping the loop.
                            if (valor.ToString().ToLower().IndexOf("entidade") != -1)
                            {
                                try
                                {
                                    var propriedades =
                                        new List<PropertyInfo>(valor.GetType().GetProperties());
                                    valor = propriedades[0].GetValue(valor, null);
                                }
                                catch (Exception ex)
                                {
                                    valor = "Erro Reflection Atributo Entidade:" + ex.Message;
                                }
                            }
                        }

                        retorno.Append(item.Name + "=" + valor + ";");

                        // Starts as 1 and becomes 0 if the identifier property name matches any of
                        // the first state.Length persister property names. Only unmatched names
                        // are logged as key fields.
                        var existe = 1;
                        for (var i = 0; i < state.Length; i++)
                        {
                            if (item.Name == evento.Persister.PropertyNames[i])
                            {
                                existe = 0;
                            }
                        }

                        if (existe == 1)
                        {
                            // Key fields get a trailing asterisk, and both old and new values hold
                            // the same identifier value. For example, identifier properties A and
                            // B that are not mapped properties yield entries "A*" and "B*".
                            campos.Add(new CampoLog()
                            {
                                NomeCampo = item.Name + "*",
                                NovoValor = valor != null ? valor.ToString() : null,
                                ValorAnterior = valor != null ? valor.ToString() : null
                            });
                        }
                    }
                }
                catch (Exception ex1)
                {
                    retorno.Append("Erro Reflection:" + ex1.Message);
                }

                // The persister reports the indexes of properties it considers dirty between the
                // new and old state. Indexes into state, oldState and PropertyNames line up.
                int[] dirtyProperties = evento.Persister.FindDirty(state, oldState, evento.Entity, evento.Session);

                foreach (int index in dirtyProperties)
                {
                    // Compares the two slots with reference inequality on object. A null on either
                    // side is written as the text "null".
                    if (state[index] != oldState[index])
                    {
                        campos.Add(new CampoLog()
                        {
                            NomeCampo = evento.Persister.PropertyNames[index],
                            NovoValor = state[index] == null ? "null" : state[index].ToString(),
                            ValorAnterior = oldState[index] == null ? "null" : oldState[index].ToString()
                        });
                    }
                }
            }
            else
            {
                // When both arrays are null, AdicionarCampos adds nothing and the log is saved
                // with no fields.
                AdicionarCampos(state ?? oldState, evento, campos);
            }

            // Opens a separate session and transaction, independent of evento.Session, and saves
            // the log only when Commit is reached.
            using (var session = ConexaoNHibernate.OpenSession())
            using (var trans = session.BeginTransaction())
            {
                session.SaveOrUpdate(new LogWebBanco
                {
                    Entidade = type.Name,
                    TipoAtualizacao = tipoAtualizacao,
                    Usuario = usuario.USU_NOME_USU,
                    Campos = campos
                });
                trans.Commit();
            }
        }

        /// <summary>
        /// Mirrors the key-field logic of SalvarLog but fills only NovoValor, then lists each
        /// property from the single available state array.
        /// </summary>
        private static void AdicionarCampos(object[] state, AbstractPostDatabaseOperationEvent evento, List<CampoLog> campos)
        {
            if (state != null)
            {
                var retorno = new StringBuilder();

                try
                {
                    foreach (var item in new List<PropertyInfo>(evento.Id.GetType().GetProperties()))
                    {
                        var valor = item.GetValue(evento.Id, null);
                        if (valor != null)
                        {
                            if (valor.ToString().ToLower().IndexOf("entidade") != -1)
                            {
                                try
                                {
                                    var propriedades =
                                        new List<PropertyInfo>(valor.GetType().GetProperties());
                                    valor = propriedades[0].GetValue(valor, null);
                                }
                                catch (Exception ex)
                                {
                                    valor = "Erro Reflection Atributo Entidade:" + ex.Message;
                                }
                            }
                        }
                        
                        retorno.Append(item.Name + "=" + valor + ";");
                        var existe = 1;
                        for (var i = 0; i < state.Length; i++)
                        {
                            if (item.Name == evento.Persister.PropertyNames[i])
                            {
                                existe = 0;
                            }
                        }

                        if (existe == 1)
                        {
                            campos.Add(new CampoLog()
                            {
                                NomeCampo = item.Name + "*",
                                NovoValor = valor != null ? valor.ToString() : null
                            });
                        }
                    }
                }
                catch (Exception ex1)
                {
                    retorno.Append("Erro Reflection:" + ex1.Message);
                }

                // Adds a field for every slot whose text is not null, empty or whitespace. For a
                // deletion, the caller passes oldState, so the old values also land in NovoValor.
                for (var i = 0; i < state.Length; i++)
                {
                    if (state[i] != null)
                    {
                        var conteudo = state[i].ToString();
                        if (!string.IsNullOrWhiteSpace(conteudo))
                        {
                            campos.Add(new CampoLog()
                            {
                                NomeCampo = evento.Persister.PropertyNames[i],
                                NovoValor = conteudo
                            });
                        }
                    }
                }
            }
        }
    }
}
