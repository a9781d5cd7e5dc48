// Formulários que respondem JSON: envia por POST, mostra a mensagem ({status, msg|mensagem}, {Sucesso, Mensagem},
// {type, message}) e segue a url informada.
var cyvafen = (function () {
    var raiz = document.currentScript.getAttribute("src").replace(/Scripts\/cyvafen\.js.*$/, "");
    function mostrar(form, resposta) {
        var texto = resposta.msg || resposta.mensagem || resposta.Mensagem || resposta.message || "";
        if (resposta.NomeArquivo) texto += ' <a href="/' + resposta.NomeArquivo + '">' + resposta.NomeArquivo + "</a>";
        var alvo = form.nextElementSibling && form.nextElementSibling.className === "mensagem" ? form.nextElementSibling : document.querySelector(".mensagem");
        if (alvo) alvo.innerHTML = texto;
        if (resposta.url && (resposta.status === "success" || resposta.Sucesso)) setTimeout(function () { location.href = resposta.url.replace(/^~\//, raiz); }, 1000);
    }
    document.addEventListener("submit", function (e) {
        var form = e.target;
        if (!form.classList.contains("json")) return;
        e.preventDefault();
        var acao = (e.submitter && e.submitter.getAttribute("formaction")) || form.action;
        var opcoes = form.method.toLowerCase() === "get" ? {} : { method: "POST", body: new FormData(form) };
        fetch(acao, opcoes).then(function (r) { return r.json(); }).then(function (r) { mostrar(form, r); })
            .catch(function (erro) { mostrar(form, { mensagem: "Erro: " + erro }); });
    });
    return {
        prepararMarcacao: function (form) {
            form.Gmt.value = String(-new Date().getTimezoneOffset() / 60);
            if (navigator.geolocation) navigator.geolocation.getCurrentPosition(function (p) {
                form.Latitude.value = p.coords.latitude; form.Longitude.value = p.coords.longitude;
            });
        },
        listar: function (url, lista, texto) {
            fetch(url).then(function (r) { return r.json(); }).then(function (r) {
                (r.retorno || []).forEach(function (item) { var li = document.createElement("li"); li.textContent = texto(item); lista.appendChild(li); });
            });
        },
        verificarAcesso: function (url, urlAlterarSenha) {
            fetch(url, { method: "POST" }).then(function (r) { return r.json(); }).then(function (r) {
                if (r.acesso === 0) document.getElementById("aviso").innerHTML = 'Altere a senha padrão: <a href="' + urlAlterarSenha + '">alterar senha</a>';
            });
        }
    };
})();
