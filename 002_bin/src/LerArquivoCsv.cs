/*
 * Loads a delimited text file into a DataTable, using the first line as column names and each
 * later line as a row, and stops at rows with too few fields.
 */
using System;
using System.Data;
using System.IO;

namespace CyneNia
{
    public class LerArquivoCsv
    {
        public static bool RetornarRegistros(string arquivoCsv, char delimitador, ref DataTable dataTable, ref string erro)
        {
            dataTable = new DataTable();
            int linha = 0;

            string[] linhas = File.ReadAllLines(arquivoCsv);

            if (linhas.Length != 0)
            {
                var colunas = linhas[0].Split(new char[] { delimitador });

                for (int i = 0; i < colunas.Length; i++)
                {
                    dataTable.Columns.Add(colunas[i].ToString());
                }
                linha++;

                for (int r = linha; r < linhas.Length; r++)
                {
                    var colunasLinha = linhas[r].Split(new char[] { delimitador });

                    if (colunasLinha[0].Trim().Length > 0 && colunasLinha.Length < colunas.Length)
                    {
                        erro = "Registro (" + r + ") não está preenchido com todas as colunas \n" + linhas[r];
                        return false;
                    }

                    if (colunasLinha[0].Trim().Length > 0)
                    {
                        DataRow row = dataTable.NewRow();

                        for (int i = 0; i < colunas.Length; i++)
                        {
                            row[i] = colunasLinha[i];
                        }
                        dataTable.Rows.Add(row);
                    }
                }
            }
            return true;
        }
    }
}
