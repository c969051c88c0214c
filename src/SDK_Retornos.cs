namespace WindowsFormsApplication1
{
    /// <summary>Results of a send or request, and of the communication setup.</summary>
    public enum SDK_RetornosIdentificadores
    {
        RESULTADO_SUCESSO = 0,
        RESULTADO_ERRO = 1,
        RESULTADO_TIMEOUT = 2,
        RESULTADO_REPOUSO = 3,
        RESULTADO_AGUARDANDO = 4,
        CPF_INVALIDO = 6,
        CPF_NAO_ENCONTRADO = 7,
        CONECTADO_USUARIO_CADASTRADO = 8
    }

    /// <summary>The device's answer for one employee of an inclusion list.</summary>
    public enum SDK_RetornoEmpregadoIncluido
    {
        USUARIO_INCLUIDO = 1,
        USUARIO_ALTERADO = 2,
        BASE_CHEIA = 3,
        USUARIO_SEM_ALTERACOES = 4,
        SEM_ALTERACAO = 5,
        REP_SEM_EMPREGADOR = 6
    }

    /// <summary>The device's answer for one PIS of a deletion list.</summary>
    public enum SDK_RetornoEmpregadoExcluido
    {
        USUARIO_EXCLUIDO = 1,
        USUARIO_INEXISTENTE = 2,
        SEM_EXCLUSAO = 3
    }
}
