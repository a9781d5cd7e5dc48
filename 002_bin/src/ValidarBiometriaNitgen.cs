using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using NBioBSPCOMLib;


namespace CyneNia
{
    public class ValidarBiometriaNitgen 
    {
        // Conjunto de definições padrões do NBIOBSP
        public enum Bio
        {
            NBioAPI_FIR_SECURITY_LEVEL_LOWEST                   =  1,   //Table - 14 of API guide
            NBioAPI_FIR_SECURITY_LEVEL_LOWER                    =  2,   //Table - 14 of API guide
            NBioAPI_FIR_SECURITY_LEVEL_LOW                      =  3,   //Table - 14 of API guide
            NBioAPI_FIR_SECURITY_LEVEL_BELOW_NORMAL             =  4,   //Table - 14 of API guide
            NBioAPI_FIR_SECURITY_LEVEL_NORMAL                   =  5,   //Table - 14 of API guide
            NBioAPI_FIR_SECURITY_LEVEL_ABOVE_NORMAL             =  6,   //Table - 14 of API guide
            NBioAPI_FIR_SECURITY_LEVEL_HIGH                     =  7,   //Table - 14 of API guide
            NBioAPI_FIR_SECURITY_LEVEL_HIGHER                   =  8,   //Table - 14 of API guide
            NBioAPI_FIR_SECURITY_LEVEL_HIGHEST                  =  9,   //Table - 14 of API guide

            NBioAPIERROR_NONE                                   =  0,   //No error occurred.
            NBioAPIERROR_NUM_INVLDO                             =  1,   //Invalid value to function parameter. (Refer to Return Value.)
            NBioAPIERROR_FLHA_IMPRTAR                           =  2,   //Saved Imported Data File
            NBioAPIERROR_USR_ALRD                               =  1287, //user já cadastrado em outro indice

            NBioAPI_DEVICE_ID_AUTO_DETECT                       =  0xff,//Table 4 - Device IDs are automatically searched
                                                                        //and initialized.

            NBioAPI_FIR_PURPOSE_VERIFY                          =  1,   //Also used as a term for Extract method. Verify
                                                                        //mode
            NBioAPI_FIR_PURPOSE_IDENTIFY                        =  2    //Also used as a term for Extract method. Identify
                                                                        //mode

        };
        
        // Instancia os nomes dos objetos que realizam o controle da Biometria
        public NBioBSP objNBioBSP;
        public IDevice objDevice;
        public IExtraction objExtraction;
        public IIndexSearch objIndexSearch;
        public IFPData objFPData;

        // Construtor da classe - Inicia os objetos e determina o Maximo tempo de busca na base 
        public ValidarBiometriaNitgen()
        {
            // Each instance creates its own NBioBSP object, and all the interfaces below come from
            // that same object.
            objNBioBSP = new NBioBSP();
            objDevice = (NBioBSPCOMLib.IDevice)objNBioBSP.Device;
            objExtraction = (NBioBSPCOMLib.IExtraction)objNBioBSP.Extraction;
            objIndexSearch = (NBioBSPCOMLib.IIndexSearch)objNBioBSP.IndexSearch;
            objFPData = (NBioBSPCOMLib.IFPData)objNBioBSP.FPData;

            // Tempo maximo 3 segundos para obter uma resposta
            objIndexSearch.MaxSearchTime = 3000;
  
        }

        /// <summary>
        /// Every IndexSearch builds its own ValidarBiometriaNitgen, so templates added through one
        /// IndexSearch are searched only through that same instance.
        /// </summary>
        public class IndexSearch
        {
            private ValidarBiometriaNitgen objNitgen;
            private string szTextEncodeFIR;

            public ValidarBiometriaNitgen ObjNitgen
            {
                get { return objNitgen; }
                set { objNitgen = value; }
            }

            // Lista de Biometrias a serem cadastradas no INDEX SEARCH
            private IList<object> _listaBiometriaParaValidadar = new List<object>();
            
            public IndexSearch()
            {
                // Instancia as variaveis para as propriedades
                objNitgen = new ValidarBiometriaNitgen();
            }
            // Metodo que realiza limpa a BASE ATUAL do INDEX SEARCH
            public void ClearIS()
            {
                ObjNitgen.objIndexSearch.ClearDB();
            }
            public void CarregaBaseIS(IList<object> _listaBiometria)
            {
                // Each item must be an object[] of at least three elements: user id, then two hex
                // template strings. Any other element type throws InvalidCastException.
                foreach (object[] item in _listaBiometria)
                {
                    InserirTPL(Convert.ToInt64(item[0].ToString()), item[1].ToString(), item[2].ToString());
                }
            }

            public long LocalizarTPL(byte [] templateCapturado, bool modeloBioLight)
            {
                //Get Template
                ObjNitgen.objFPData.Import(1, 0, 1, (modeloBioLight ? 6 : 7), 404, templateCapturado, null);
                szTextEncodeFIR = ObjNitgen.objFPData.TextEncodeFIR;

                // Realizar o Match de Biometria.
                ObjNitgen.objIndexSearch.IdentifyUser(szTextEncodeFIR, (int)Bio.NBioAPI_FIR_SECURITY_LEVEL_HIGHER);
                // Verifica se o Match de biometria encontrou o cliente na base
                if (objNitgen.objIndexSearch.UserID != 0)
                {
                    // Retorna o número do cliente encontrado na base BIOMETRICA referente ao template capturado
                    return ObjNitgen.objIndexSearch.UserID;
                }
                else
                {
                    // Retorna 0 caso não tenha encontrado a biometria do cliente no INDEX SEARCH
                    return 0;
                };
            
            
            }

            /// <summary>
            /// Takes a template that is already text-encoded, so no Import step is needed.
            /// </summary>
            public long LocalizarTPL(string template)
            {
                // Realizar o Match de Biometria.
                ObjNitgen.objIndexSearch.IdentifyUser(template, (int)Bio.NBioAPI_FIR_SECURITY_LEVEL_HIGHER);
                // Verifica se o Match de biometria encontrou o cliente na base
                if (objNitgen.objIndexSearch.UserID != 0)
                {
                    // Retorna o número do cliente encontrado na base BIOMETRICA referente ao template capturado
                    return objNitgen.objIndexSearch.UserID;
                }
                else
                {
                    // Retorna 0 caso não tenha encontrado a biometria do cliente no INDEX SEARCH
                    return 0;
                };


            }
            // Metodo retorna uma sequencia em Ascii convertida em um valor Binario
            public string Asc2Bin(string asInput)
            {
                try
                {
                    int i, j;
                    string sRetorno = "";
                    // Reads two hex digits per output character, so "4142" becomes "AB". Each
                    // character is in 0-255. An odd length throws on the second Substring, and a
                    // non-hex digit throws FormatException. Both are rethrown after being printed.
                    for (i = 0; i <= asInput.Length - 1; i = i + 2)
                    {
                        j = Convert.ToInt32(Convert.ToChar(asInput.Substring(i, 1)).ToString(), 16);
                        j = j * 16;
                        j = j + Convert.ToInt32(Convert.ToChar(asInput.Substring(i + 1, 1)).ToString(), 16);
                        sRetorno = sRetorno + Convert.ToChar(j).ToString();
                    };
                    return sRetorno;
                }
                catch (Exception Err)
                {
                    Console.Write(Err.Message);
                    throw Err;
                }
            }

            

            // Metodo insere um template no IndexSearch de acordo com o FP.Index e o UserID passados como parametro
            public ValidarBiometriaNitgen.Bio InserirTPL(long pUserId, string sTPL1, string sTPL2)
            {
                // A user id of 0 is refused, because 0 is the "not found" value returned by
                // LocalizarTPL. The result LOWEST equals 1 numerically.
                if (pUserId == 0) return ValidarBiometriaNitgen.Bio.NBioAPI_FIR_SECURITY_LEVEL_LOWEST;

                // Each hex string can fill at most 404 bytes (808 hex digits). A longer one throws
                // IndexOutOfRangeException, and a shorter one leaves trailing zero bytes.
                byte[] TPL1Vetor = new byte[404];
                byte[] TPL2Vetor = new byte[404];
                int i = 0;
                string resultTPL1;
                string resultTPL2;
                string szTextEncodeTemporario;
                string szTextEncode1;
                string szTextEncode2;

                resultTPL1 = Asc2Bin(sTPL1);
                resultTPL2 = Asc2Bin(sTPL2);

                for (i = 0; i <= resultTPL1.Length - 1; i = i + 1)
                {
                    TPL1Vetor[i] = Convert.ToByte(Convert.ToChar(resultTPL1.Substring(i, 1)));
                };


                for (i = 0; i <= resultTPL2.Length - 1; i = i + 1)
                {
                    TPL2Vetor[i] = Convert.ToByte(Convert.ToChar(resultTPL2.Substring(i, 1)));
                };

                // Decodifica o Template no tamanho passado no objFPData.Import
                objNitgen.objFPData.Import((int)Bio.NBioAPI_FIR_PURPOSE_VERIFY, 1, 1, 7, 404, TPL1Vetor, null);
                szTextEncode1 = objNitgen.objFPData.TextEncodeFIR;

                // Decodifica o Template no tamanho passado no objFPData.Import
                objNitgen.objFPData.Import((int)Bio.NBioAPI_FIR_PURPOSE_VERIFY, 2, 1, 7, 404, TPL2Vetor, null);
                szTextEncode2 = objNitgen.objFPData.TextEncodeFIR;

                // Copia os dados de szTextEncode1 + szTextEncode2 para szTextEncodeTemporario
                objNitgen.objFPData.CreateTemplate(szTextEncode1, szTextEncode2, null);
                szTextEncodeTemporario = objNitgen.objFPData.TextEncodeFIR;

                // Antes de inserir primeiro remove caso não exista ele não faz nada!
                objNitgen.objIndexSearch.RemoveUser((int)pUserId);
                // Insere as informações do cliente na base
                objNitgen.objIndexSearch.AddFIR(szTextEncodeTemporario, (int)pUserId);

                // ErrorCode reflects AddFIR. Failures other than 1287 are returned as LOWER, which
                // equals 2.
                if (ObjNitgen.objIndexSearch.ErrorCode != 0)
                {
                    if (ObjNitgen.objIndexSearch.ErrorCode == (int)Bio.NBioAPIERROR_USR_ALRD) return Bio.NBioAPIERROR_USR_ALRD;
                    return Bio.NBioAPI_FIR_SECURITY_LEVEL_LOWER;
                }
                else
                    return Bio.NBioAPIERROR_NONE;
            }

        }
    }
}
