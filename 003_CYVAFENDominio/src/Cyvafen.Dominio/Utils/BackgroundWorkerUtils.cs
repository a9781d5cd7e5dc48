using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Cyvafen.Dominio.Utils
{
    /// <summary>
    /// Classe de utilitários de execução paralela
    /// </summary>
    public class BackgroundWorkerUtils
    {
        /// <summary>
        /// Lista de processos paralelos
        /// </summary>
        private static List<BackgroundProcess> _processList;

        /// <summary>
        /// Cancela um conjunto paralelo de ações que estavam em fila
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void CancelarWorker(ProgressChangedEventHandler progressChanged)
        {
            // Processes are matched by the handler's Method, so handlers bound to the same method
            // on different instances share one process. Cancelling only stops the worker before
            // its next action; the running action finishes.
            if (_processList != null)
            {
                foreach (BackgroundProcess bg in _processList)
                {
                    if (bg.ProgressHandler.Method == progressChanged.Method)
                    {
                        bg.CancelActions();
                    }
                }
            }
        }

        /// <summary>
        /// Adiciona uma série de actions a um processo paralelo
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static BackgroundProcess AdicionarAction(ProgressChangedEventHandler progressChanged, params Action[] actions)
        {
            BackgroundProcess backgroundWorker;

            // [MethodImpl(Synchronized)] on a static method locks on the type, so list changes
            // here, in CancelarWorker and in RemoveWorker never overlap.
            if (_processList == null)
            {
                _processList = new List<BackgroundProcess> { new BackgroundProcess(progressChanged).AddActions(actions) };
                return _processList[0];
            }

            backgroundWorker = null;

            // At most one process per handler Method exists, because a new one is added only when
            // none matched.
            foreach (BackgroundProcess bg in _processList)
            {
                if (bg.ProgressHandler.Method == progressChanged.Method)
                {
                    backgroundWorker = bg;
                }
            }

            if (backgroundWorker == null)
            {
                backgroundWorker = new BackgroundProcess(progressChanged).AddActions(actions);
                _processList.Add(backgroundWorker);
            }
            else
            {
                backgroundWorker.AddActions(actions);
            }

            return backgroundWorker;
        }

        /// <summary>
        /// Remove um processo paralelo da sessão (chamado também pela thread do BackgroundWorker)
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void RemoveWorker(ProgressChangedEventHandler progressChanged)
        {
            // A new filtered list replaces the old one. Every process with this handler Method is
            // dropped, and the next AdicionarAction starts a fresh process with fresh counters.
            List<BackgroundProcess> processList = new List<BackgroundProcess>();

            foreach (BackgroundProcess bg in _processList)
            {
                if (bg.ProgressHandler.Method != progressChanged.Method)
                {
                    processList.Add(bg);
                }
            }

            _processList = processList;
        }

        /// <summary>
        /// Objeto que representa um processo paralelo
        /// </summary>
        public class BackgroundProcess
        {
            /// <summary>
            /// Propriedade que implementa o ProgressChanged
            /// </summary>
            public ProgressChangedEventHandler ProgressHandler
            {
                get;
                set;
            }

            /// <summary>
            /// Propriedade que retorna a quantidade de actions que foram adicionados
            /// </summary>
            public double QuantidadeActions
            {
                get;
                set;
            }

            /// <summary>
            /// Fila de execuções paralelas
            /// </summary>
            private Queue<Action> _actionQueue;

            /// <summary>
            /// BackgroundWorker que executa de fato o processo paralelo
            /// </summary>
            private BackgroundWorker _worker;

            /// <summary>
            /// Propriedade que contabiliza a contagem de actions que estavam em execução
            /// </summary>
            private double _count;

            /// <summary>
            /// Construtor
            /// </summary>
            public BackgroundProcess(ProgressChangedEventHandler handler)
            {
                ProgressHandler = handler;
            }

            /// <summary>
            /// Adiciona um conjunto de actions na fila de execução.
            /// </summary>
            public BackgroundProcess AddActions(params Action[] actions)
            {
                //inicializa o objeto BackgroundWorker
                if (_worker == null)
                {
                    // Created once per process and wired to ProgressHandler. It is disposed in
                    // Worker_RunWorkerCompleted together with the process.
                    _worker = new BackgroundWorker();
                    _worker.WorkerReportsProgress = true;
                    _worker.WorkerSupportsCancellation = true;
                    _worker.DoWork += Worker_DoWork;
                    _worker.ProgressChanged += ProgressHandler;
                    _worker.RunWorkerCompleted += Worker_RunWorkerCompleted;
                }

                //inicializa a fila de execução.
                if (_actionQueue == null)
                {
                    _actionQueue = new Queue<Action>();
                }

                //a fila é compartilhada com a thread do BackgroundWorker
                lock (_actionQueue)
                for (int i = 0; i < actions.Length; i++)
                {
                    // For each action: skip it if already queued, then start the worker if idle.
                    // RunWorkerAsync throws while the worker is busy, hence the IsBusy check.
                    bool found = false;

                    // Duplicates are detected by Method only against actions still waiting in the
                    // queue. One already dequeued or running can be queued again.
                    foreach (Action action in _actionQueue)
                    {
                        if (actions[i].Method == action.Method)
                        {
                            found = true;
                            break;
                        }
                    }

                    if (!found)
                    {
                        _actionQueue.Enqueue(actions[i]);
                        // Only newly queued actions raise the total used for the percentage.
                        QuantidadeActions++;
                    }

                    //inicia o BackgroundWorker, caso esteja ocioso
                    if (!_worker.IsBusy)
                        _worker.RunWorkerAsync();
                }

                return this;
            }

            private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
            {
                //actions adicionadas depois que a fila esvaziou, e antes deste evento, ainda são executadas
                lock (_actionQueue)
                {
                    // An action that throws ends DoWork with e.Error set and e.Cancelled false, so
                    // the worker restarts here and the remaining actions still run. The failing
                    // action is not retried.
                    if (!e.Cancelled && _actionQueue.Count > 0 && !_worker.IsBusy)
                    {
                        _worker.RunWorkerAsync();
                        return;
                    }
                }

                // Reached after a cancel or with an empty queue. Actions still queued after a
                // cancel are discarded with the process.
                _worker.Dispose();
                BackgroundWorkerUtils.RemoveWorker(ProgressHandler);
            }

            /// <summary>
            /// Cancela as actions que estavam em fila
            /// </summary>
            public void CancelActions()
            {
                if (_worker != null)
                {
                    if (_worker.IsBusy)
                    {
                        _worker.CancelAsync();
                    }
                }
            }

            /// <summary>
            /// Evento the execução
            /// </summary>
            private void Worker_DoWork(object sender, DoWorkEventArgs e)
            {
                //enquanto existir itens na fila
                while (_actionQueue.Count > 0)
                {
                    // Checked before each action, so cancellation takes effect only between
                    // actions.
                    if (_worker.CancellationPending)
                    {
                        e.Cancel = true;
                        // Reports 100 on cancel so listeners see the progress finish.
                        _worker.ReportProgress(100);
                        return;
                    }

                    //executa a action
                    Action action;
                    lock (_actionQueue)
                        action = _actionQueue.Dequeue();
                    action.Invoke();

                    //incrementa em 1 e reporta o progresso atualizado
                    _count++;

                    // Progress counts across every AddActions call on this process: after 3 of 4
                    // queued actions, floor(3 / 4 * 100) = 75. Actions added later raise
                    // QuantidadeActions, so the percentage can drop.
                    _worker.ReportProgress((int)Math.Floor(_count / QuantidadeActions * 100));
                }
            }
        }
    }
}
