#pragma warning disable 1591

namespace ManagementProxy.ManagementService {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/smtplogic/1")]
    public enum ErrorCode {
        
        /// <remarks/>
        Unknown,
        
        /// <remarks/>
        AccountNotFound,
        
        /// <remarks/>
        AccountAccessDenied,
        
        /// <remarks/>
        AccountDisabled,
        
        /// <remarks/>
        AccountLocked,
        
        /// <remarks/>
        AccountApiDisabled,
        
        /// <remarks/>
        AccountCannotImpersonate,
        
        /// <remarks/>
        TicketMissing,
        
        /// <remarks/>
        TicketExpired,
        
        /// <remarks/>
        TicketInvalid,
        
        /// <remarks/>
        TicketMustBePrivileged,
        
        /// <remarks/>
        PropertyNotFound,
        
        /// <remarks/>
        PropertyValueInvalid,
        
        /// <remarks/>
        PropertyReferenceInvalid,
        
        /// <remarks/>
        PropertyMustBeSet,
        
        /// <remarks/>
        PropertyMustBeSelf,
        
        /// <remarks/>
        PropertyMustBeEqual,
        
        /// <remarks/>
        PropertyMustBeLess,
        
        /// <remarks/>
        PropertyMustBeMore,
        
        /// <remarks/>
        PropertyCannotSearch,
        
        /// <remarks/>
        PropertyCannotOrder,
        
        /// <remarks/>
        PropertyCannotAggregate,
        
        /// <remarks/>
        PropertyCannotUpdate,
        
        /// <remarks/>
        PropertyCannotChangeStatus,
        
        /// <remarks/>
        PropertyNoStatusChange,
        
        /// <remarks/>
        PropertyTooMany,
        
        /// <remarks/>
        ComparisonInvalid,
        
        /// <remarks/>
        EntityCannotCreate,
        
        /// <remarks/>
        EntityCannotDelete,
        
        /// <remarks/>
        EntityCannotUpdate,
        
        /// <remarks/>
        EntityNotFound,
        
        /// <remarks/>
        EntityInstanceInUse,
        
        /// <remarks/>
        EntityInstanceNotFound,
        
        /// <remarks/>
        MigrationTrialUsed,
        
        /// <remarks/>
        MigrationCannotRepair,
        
        /// <remarks/>
        LicenseInsufficient,
        
        /// <remarks/>
        FileNotFound,
        
        /// <remarks/>
        PortalUpdated,
        
        /// <remarks/>
        InsufficientRights,
        
        /// <remarks/>
        AlreadyRedeemed,
        
        /// <remarks/>
        PortalNoEndPoints,
        
        /// <remarks/>
        CannotUpdateReadOnlyEntity,
        
        /// <remarks/>
        AccountAlreadyExists,
        
        /// <remarks/>
        AccountEmailVerificationFailed,
        
        /// <remarks/>
        AccountEmailAlreadyVerified,
        
        /// <remarks/>
        AccountInvitationVerificationFailed,
        
        /// <remarks/>
        AccountInvitationAlreadyVerified,
        
        /// <remarks/>
        AccountUnverified,
        
        /// <remarks/>
        AccountNotMember,
        
        /// <remarks/>
        AccountAlreadyMember,
        
        /// <remarks/>
        AccountCannotInviteSelf,
        
        /// <remarks/>
        AccountLowPasswordComplexity,
        
        /// <remarks/>
        TicketMustBindToOrganization,
        
        /// <remarks/>
        PropertyCannotGroup,
        
        /// <remarks/>
        PropertyCannotSlice,
        
        /// <remarks/>
        PropertyCannotOrderWithoutGroup,
        
        /// <remarks/>
        EntityRelationshipNotFound,
        
        /// <remarks/>
        SqlColumnNotFound,
        
        /// <remarks/>
        OperationNotSupported,
        
        /// <remarks/>
        ResponseMissing,
        
        /// <remarks/>
        SocketNotConnected,
        
        /// <remarks/>
        SocketNotAvailable,
        
        /// <remarks/>
        SocketDataBufferLockTimeout,
        
        /// <remarks/>
        SocketDataBufferOverflow,
        
        /// <remarks/>
        DnsUnresponsive,
        
        /// <remarks/>
        DnsInterfaceError,
        
        /// <remarks/>
        DnsHostnameError,
        
        /// <remarks/>
        DnsHostBlacklisted,
        
        /// <remarks/>
        InvalidPreferenceSpecified,
        
        /// <remarks/>
        CannotResolveMXRecords,
        
        /// <remarks/>
        InvalidHostNameAddressFamily,
        
        /// <remarks/>
        DnsValidationConfigFileDNE,
        
        /// <remarks/>
        DnsHostNegativeAccess,
        
        /// <remarks/>
        DnsBogonDetected,
        
        /// <remarks/>
        MXPreferenceMismatch,
        
        /// <remarks/>
        DnsUnableToResolveMXRecords,
        
        /// <remarks/>
        SmtpClientInvalidSequence,
        
        /// <remarks/>
        InvalidSmtpResponse,
        
        /// <remarks/>
        InvalidEmailAddress,
        
        /// <remarks/>
        InvalidDomain,
        
        /// <remarks/>
        EmailAddressPathTooLong,
        
        /// <remarks/>
        EmailAddressDomainTooLong,
        
        /// <remarks/>
        EmailAddressLocalPartTooLong,
        
        /// <remarks/>
        SmtpCommandLineTooLong,
        
        /// <remarks/>
        SmtpReplyLineTooLong,
        
        /// <remarks/>
        SmtpMissingCommandParameter,
        
        /// <remarks/>
        RecipientDomainDoesNotExist,
        
        /// <remarks/>
        SmtpServerPortAlreadyRegistered,
        
        /// <remarks/>
        SmtpEnvelopeFileDNE,
        
        /// <remarks/>
        InvalidSmtpEnvelopeFile,
        
        /// <remarks/>
        InvalidRecipient,
        
        /// <remarks/>
        SmtpLogicResourcePoolOverload,
        
        /// <remarks/>
        CacheLoadTimeout,
        
        /// <remarks/>
        DomainDoesNotExist,
        
        /// <remarks/>
        InboundSmtpServerNotDefined,
        
        /// <remarks/>
        UnexpectedMonitoringEventType,
        
        /// <remarks/>
        MXRecordUnavailable,
        
        /// <remarks/>
        InvalidInboundConfiguration,
        
        /// <remarks/>
        RecipientListEmpty,
        
        /// <remarks/>
        MultipleWriteRequest,
        
        /// <remarks/>
        DuplicateEnvelopeInQueue,
        
        /// <remarks/>
        SessionAuthenticationRequired,
        
        /// <remarks/>
        OutboundFromDomainInvalid,
        
        /// <remarks/>
        DomainNotVerified,
        
        /// <remarks/>
        OrganizationQueueFull,
        
        /// <remarks/>
        TooMuchMailData,
        
        /// <remarks/>
        SPFFailure,
        
        /// <remarks/>
        InvalidHtmlInEmail,
        
        /// <remarks/>
        InboundSmtpServerInvalid,
        
        /// <remarks/>
        InvalidOffice365Credentials,
        
        /// <remarks/>
        Route53Failure,
        
        /// <remarks/>
        EmailQuotaExceeded,
        
        /// <remarks/>
        CannotCreateActivationContext,
        
        /// <remarks/>
        TaskTimeout,
        
        /// <remarks/>
        InvalidActivationContextState,
        
        /// <remarks/>
        DnsModificationFailure,
        
        /// <remarks/>
        OutboundFromDomainNotAuthorized,
        
        /// <remarks/>
        ClientEncryptionFailure,
        
        /// <remarks/>
        NetworkUnavailable,
        
        /// <remarks/>
        InvalidOrMissingParameter,
        
        /// <remarks/>
        InvalidTaskGrouping,
        
        /// <remarks/>
        InvalidDnsCredentials,
        
        /// <remarks/>
        CreditCardTransactionFailure,
        
        /// <remarks/>
        MailboxMigrationFailure,
        
        /// <remarks/>
        RefundAmountExceedsTotalCharged,
        
        /// <remarks/>
        MigrationWizApiCallFailure,
        
        /// <remarks/>
        MigrationWizFailureResponse,
        
        /// <remarks/>
        EmailParsingError,
        
        /// <remarks/>
        DnsCredentialsNotProvided,
        
        /// <remarks/>
        DomainValidationFailure,
        
        /// <remarks/>
        O365TenantAccountCreationFailure,
        
        /// <remarks/>
        O365DomainAdditionFailure,
        
        /// <remarks/>
        O365ImpersonationFailure,
        
        /// <remarks/>
        O365DomainVerificationFailure,
        
        /// <remarks/>
        O365UserAccountProvisioningFailure,
        
        /// <remarks/>
        O365DomainConfirmationFailure,
        
        /// <remarks/>
        O365DomainAssignmentFailure,
        
        /// <remarks/>
        O365DomainIntentAssignmentFailure,
        
        /// <remarks/>
        PowerShell,
        
        /// <remarks/>
        WadorServiceFailure,
        
        /// <remarks/>
        InvalidSourceCredentials,
        
        /// <remarks/>
        RetrieveCutoverMXRecordFailure,
        
        /// <remarks/>
        O365FinalizationFailure,
        
        /// <remarks/>
        InterruptionValidationTimeout,
        
        /// <remarks/>
        RecurringCreditCardTransactionFailure,
        
        /// <remarks/>
        PowerShellExecutorStartupFailure,
        
        /// <remarks/>
        O365LicenseMismatch,
        
        /// <remarks/>
        O365MissingLicense,
        
        /// <remarks/>
        O365CannotFindOnMicrosoftDomain,
        
        /// <remarks/>
        AwsDatabaseProvisionFailure,
        
        /// <remarks/>
        ExchangeWebServicesNotReady,
        
        /// <remarks/>
        O365IncompatibleWithImpersonation,
        
        /// <remarks/>
        OrganizationBlacklisted,
        
        /// <remarks/>
        O365LicenseVerificationFailure,
        
        /// <remarks/>
        SmtpCommandLineEmpty,
        
        /// <remarks/>
        ConnectorNotFound,
        
        /// <remarks/>
        ItemAutoDetection,
        
        /// <remarks/>
        AutoDetectedItemCreation,
        
        /// <remarks/>
        InvalidDataFormat,
        
        /// <remarks/>
        SqlQueryExecutionFailure,
        
        /// <remarks/>
        MixedDatabaseEntities,
        
        /// <remarks/>
        UploadManagerOverloaded,
        
        /// <remarks/>
        AccountMustBelongToOrganization,
        
        /// <remarks/>
        InvalidOrganizationMembership,
        
        /// <remarks/>
        InvalidCampaignState,
        
        /// <remarks/>
        EmptyCampaign,
        
        /// <remarks/>
        CampaignAssigneeNotFound,
        
        /// <remarks/>
        EntityUsedInActiveCampaign,
        
        /// <remarks/>
        DialogNotFound,
        
        /// <remarks/>
        SourceMustHaveHeaders,
        
        /// <remarks/>
        LeadQuotaExceeded,
        
        /// <remarks/>
        RoleMustBeUnique,
        
        /// <remarks/>
        EndDateCannotBeBeforeStartDate,
        
        /// <remarks/>
        DuplicateHeadersInCsvFile,
        
        /// <remarks/>
        PropertyMustRespectCategoryFormat,
        
        /// <remarks/>
        NoPreviousScript,
        
        /// <remarks/>
        ScriptIsNotCurrent,
        
        /// <remarks/>
        MissingDataSources,
        
        /// <remarks/>
        DataSourceNotValidated,
        
        /// <remarks/>
        InconsistentEntity,
        
        /// <remarks/>
        InvalidDataSetState,
        
        /// <remarks/>
        SuccessiveScriptGrouping,
        
        /// <remarks/>
        FieldlessDataSet,
        
        /// <remarks/>
        CampaignWithoutValidDataSet,
        
        /// <remarks/>
        DataSetLimitExceeded,
        
        /// <remarks/>
        OrganizationLimitExceeded,
        
        /// <remarks/>
        DataSetCreationFailure,
        
        /// <remarks/>
        OrganizationPropertyDeserializeError,
        
        /// <remarks/>
        OrganizationLeadQuotaNotFound,
        
        /// <remarks/>
        PrimaryDataSourceAlreadyExists,
        
        /// <remarks/>
        MissingPrimaryDataSource,
        
        /// <remarks/>
        MissingDomainField,
        
        /// <remarks/>
        MissingActivity,
        
        /// <remarks/>
        InvalidActivityType,
        
        /// <remarks/>
        InUseCsvFileCannotBeUpdated,
        
        /// <remarks/>
        FieldLessDataSource,
        
        /// <remarks/>
        InvalidDateKind,
        
        /// <remarks/>
        InvalidScriptType,
        
        /// <remarks/>
        DataSourceWithoutDataSet,
        
        /// <remarks/>
        InvalidDataSourceType,
        
        /// <remarks/>
        MissingDataSourceCsvPath,
        
        /// <remarks/>
        DataSetFilterBelongsToBothCampaignAndDataSet,
        
        /// <remarks/>
        UnexistingLeadQuota,
        
        /// <remarks/>
        MalformedLeadQuota,
        
        /// <remarks/>
        InvalidCallOutcomeType,
        
        /// <remarks/>
        InvalidDataSetFilter,
        
        /// <remarks/>
        MissingUnavailableCallOutcome,
        
        /// <remarks/>
        EntityUsedInAvailableCampaign,
        
        /// <remarks/>
        CannotInvalidateDialog,
        
        /// <remarks/>
        SecondarySourceWithoutFilter,
        
        /// <remarks/>
        LeadQuotaUpdateFailed,
        
        /// <remarks/>
        LeadQuotaRefundFailed,
        
        /// <remarks/>
        DataSetStuckInQueue,
        
        /// <remarks/>
        DataSourceMustNotBelongToMultipleDataSets,
        
        /// <remarks/>
        InsightAccessDenied,
        
        /// <remarks/>
        DuplicateFieldsInDataSet,
        
        /// <remarks/>
        SourceValueMustBeSet,
        
        /// <remarks/>
        SourceValueMustMatchCategory,
        
        /// <remarks/>
        SourceValidationMaxErrorCountReached,
        
        /// <remarks/>
        SourceHeaderMustMatchOriginalHeader,
        
        /// <remarks/>
        SourceHeaderMustExistInOriginalFile,
        
        /// <remarks/>
        SourceMustHaveBody,
        
        /// <remarks/>
        CsvUnknown,
        
        /// <remarks/>
        CrmViewColumnNotFound,
        
        /// <remarks/>
        AzureLocationAccountIssue,
        
        /// <remarks/>
        AzureLocationCannotBeMapped,
        
        /// <remarks/>
        AzureLocationAzureIssue,
        
        /// <remarks/>
        AzureLocationNotAzureConfiguration,
        
        /// <remarks/>
        CrmConnectionFailure,
        
        /// <remarks/>
        OrganizationLeadQuotaUpdateFailure,
        
        /// <remarks/>
        MissingOrganizationSalt,
        
        /// <remarks/>
        AzureDataCenternXmlCannotBeLoaded,
        
        /// <remarks/>
        EmptyDataSetActivation,
        
        /// <remarks/>
        InconsistentLeadCount,
        
        /// <remarks/>
        LeadLimitUpdateNotAllowed,
        
        /// <remarks/>
        UnknownTaskError,
        
        /// <remarks/>
        LicenseForFeatureUserAlreadyDebited,
        
        /// <remarks/>
        EmptyDataSet,
        
        /// <remarks/>
        InvalidProcessingLogErrorData,
        
        /// <remarks/>
        MissingDataSet,
        
        /// <remarks/>
        MissingCampaign,
        
        /// <remarks/>
        MissingCallOutcome,
        
        /// <remarks/>
        CannotAssessSize,
        
        /// <remarks/>
        LicenseKeyDoesNotMatchLicensePack,
        
        /// <remarks/>
        RateLimitExceeded,
        
        /// <remarks/>
        CannotSaveCsvFile,
        
        /// <remarks/>
        LicensePackDoesNotContainFeature,
        
        /// <remarks/>
        AccountCannotModifyOwnRoles,
        
        /// <remarks/>
        JoinQuotaExceeded,
        
        /// <remarks/>
        ExchangeSourceAdminNotEnoughPermissions,
        
        /// <remarks/>
        CredentialsUsedByADataSource,
        
        /// <remarks/>
        WrongCredentialsSourceType,
        
        /// <remarks/>
        MissingSalesForceToken,
        
        /// <remarks/>
        CredentialRetrievalFailure,
        
        /// <remarks/>
        SalesForceComponentDeploymentFailure,
        
        /// <remarks/>
        IntegrationFailure,
        
        /// <remarks/>
        NumberOfRetriesExceeded,
        
        /// <remarks/>
        InvalidDialogXml,
        
        /// <remarks/>
        InvalidNumberOfDialogsInXml,
        
        /// <remarks/>
        DuplicateIdInDialogXml,
        
        /// <remarks/>
        ScriptDoesNotMatchDialogInXml,
        
        /// <remarks/>
        InvalidTicketScope,
        
        /// <remarks/>
        CannotSynchronizeNonCrmDataSet,
        
        /// <remarks/>
        CannotSynchronizeDataSetWithSecondarySources,
        
        /// <remarks/>
        CanOnlySynchronizeAvailableDataSets,
        
        /// <remarks/>
        CannotCancelInvitation,
        
        /// <remarks/>
        CannotRemoveSelfAccess,
        
        /// <remarks/>
        MissingCrmPrivilege,
        
        /// <remarks/>
        InvalidEndpointType,
        
        /// <remarks/>
        NoActionToExecute,
        
        /// <remarks/>
        ActionNotAvailable,
        
        /// <remarks/>
        ActionExecutionFailed,
        
        /// <remarks/>
        TaskRunFailed,
        
        /// <remarks/>
        TaskInstantiationFailed,
        
        /// <remarks/>
        OfferingDeploymentFailed,
        
        /// <remarks/>
        CannotSendEmail,
        
        /// <remarks/>
        NoDeviceFound,
        
        /// <remarks/>
        Office365LicenceIncompatibleWithLitigationHold,
        
        /// <remarks/>
        CannotRestoreEnoughLicenses,
        
        /// <remarks/>
        AssessmentIsStartedOrCompleted,
        
        /// <remarks/>
        LicenseAllocationMismatch,
        
        /// <remarks/>
        DialogDuplicationFailure,
        
        /// <remarks/>
        InconsistentDialog,
        
        /// <remarks/>
        UnsupportedImageFormat,
        
        /// <remarks/>
        FileSizeExceedLimit,
        
        /// <remarks/>
        PowerShellThrottling,
        
        /// <remarks/>
        GroupNotFound,
        
        /// <remarks/>
        InvalidTaskInstanceState,
        
        /// <remarks/>
        EndpointValidationFailure,
        
        /// <remarks/>
        NoScriptElementEndsTheConversation,
        
        /// <remarks/>
        NoFirstScriptElementAssociatedWithConversation,
        
        /// <remarks/>
        FirstScriptElementDoesNotExist,
        
        /// <remarks/>
        ScriptElementNotUsedInConversation,
        
        /// <remarks/>
        ScriptElementIsNotComplete,
        
        /// <remarks/>
        NoCallOutcomeAssociatedWithConversation,
        
        /// <remarks/>
        NoCallOutcomeAssociatedWithConversationToScheduleCallback,
        
        /// <remarks/>
        NoCallOutcomeAssociatedWithConversationOtherThanToScheduleCallback,
        
        /// <remarks/>
        ScriptTitleIsRequired,
        
        /// <remarks/>
        ScriptTextIsRequired,
        
        /// <remarks/>
        NextScriptElementDoesNotExist,
        
        /// <remarks/>
        ScriptElementHasNoAnswers,
        
        /// <remarks/>
        ScriptAnswerIsRequired,
        
        /// <remarks/>
        NextScriptElementIsRequired,
        
        /// <remarks/>
        ChoiceScriptElementAtLeastOneAlternative,
        
        /// <remarks/>
        ChoiceScriptElementAtLeastTwoAlternatives,
        
        /// <remarks/>
        ScriptElementIsPartOfAnotherChoiceScriptElement,
        
        /// <remarks/>
        ScriptElementCreatesLoopInConversation,
        
        /// <remarks/>
        ScriptAnswerCreatesLoopInConversation,
        
        /// <remarks/>
        DeploymentAlreadyScheduled,
        
        /// <remarks/>
        AzureStorageConnectionFailure,
        
        /// <remarks/>
        InvalidCustomerId,
        
        /// <remarks/>
        InvalidEndpointId,
        
        /// <remarks/>
        AzureExceptionAccessingEndpoint,
        
        /// <remarks/>
        TicketMustNotBePrivileged,
        
        /// <remarks/>
        EmailAddressAlreadyUsed,
        
        /// <remarks/>
        InvalidInstanceAssignment,
        
        /// <remarks/>
        ClientAPIVersionTooLow,
        
        /// <remarks/>
        ReferenceIdAndTypeInconsistent,
        
        /// <remarks/>
        AtLeastOneFieldSet,
        
        /// <remarks/>
        InvalidTimeInterval,
        
        /// <remarks/>
        InvalidFeedGrouping,
        
        /// <remarks/>
        PatchPathNotFound,
        
        /// <remarks/>
        PatchTestFailed,
        
        /// <remarks/>
        InvalidPatchSpecification,
        
        /// <remarks/>
        InvalidOfferingToTaskDependency,
        
        /// <remarks/>
        ServerCannotMakeUpdate,
        
        /// <remarks/>
        NoGroupingsProvided,
        
        /// <remarks/>
        NoActionHandlerProvided,
        
        /// <remarks/>
        NoDTOProvided,
        
        /// <remarks/>
        ExceedMaxExecutionCount,
        
        /// <remarks/>
        JobReachesTerminalState,
        
        /// <remarks/>
        ClientInstanceUpdateDenied,
        
        /// <remarks/>
        TagAlreadyExists,
        
        /// <remarks/>
        FeedTargetSettingInconsistent,
        
        /// <remarks/>
        InvalidTaskInstanceExecutionOrder,
        
        /// <remarks/>
        O365UserNotFound,
        
        /// <remarks/>
        InvalidTaskInstanceId,
        
        /// <remarks/>
        MSPCMetadataIdMissing,
        
        /// <remarks/>
        InvalidEntityReferenceType,
        
        /// <remarks/>
        FeedAlertSettingAlreadyExists,
        
        /// <remarks/>
        FeedAlertSettingPriorityNotSet,
        
        /// <remarks/>
        MismatchedFeedAlertEmailDomainAndSystemUserEmailDomain,
        
        /// <remarks/>
        FeedAlertEventSettingMustHaveDailyFrequency,
        
        /// <remarks/>
        InvalidRetryCount,
        
        /// <remarks/>
        TaskScriptNotFound,
        
        /// <remarks/>
        PowerShellScriptNotValidated,
        
        /// <remarks/>
        ActivityNotDefinedInWorkflow,
        
        /// <remarks/>
        O365PasswordSetFailure,
        
        /// <remarks/>
        CustomerDoesNotOwnEndpoint,
        
        /// <remarks/>
        EntityDuplicated,
        
        /// <remarks/>
        ConnectorIdNotFound,
        
        /// <remarks/>
        MailboxesNotFound,
        
        /// <remarks/>
        FindRequestTypeNotFound,
        
        /// <remarks/>
        ServiceTypeNotFound,
        
        /// <remarks/>
        DtoTypeNotFound,
        
        /// <remarks/>
        InvalidWorkflowDecisionTransition,
        
        /// <remarks/>
        InvitationsMustAllHaveSameServiceType,
        
        /// <remarks/>
        PropertyExpressionWithoutGroup,
        
        /// <remarks/>
        AssignedAgentDoesNotBelongToAssignedTeam,
        
        /// <remarks/>
        CyberSourceMissingField,
        
        /// <remarks/>
        CyberSourceInvalidData,
        
        /// <remarks/>
        CyberSourceTimeout,
        
        /// <remarks/>
        CyberSourceCardExpired,
        
        /// <remarks/>
        CyberSourceCardRefused,
        
        /// <remarks/>
        CyberSourceInvalidAddress,
        
        /// <remarks/>
        CyberSourceOtherError,
        
        /// <remarks/>
        CyberSourceSystemFailure,
        
        /// <remarks/>
        CannotUseDeactivatedEntity,
        
        /// <remarks/>
        UnsupportedCurrencyCode,
        
        /// <remarks/>
        DifferentExchangeRateId,
        
        /// <remarks/>
        CannotDeleteEntityWithActiveSubscription,
        
        /// <remarks/>
        CannotDeleteEntityWithTrialSubscription,
        
        /// <remarks/>
        AccountDoesNotHaveRightToConsumeLicenses,
        
        /// <remarks/>
        CurrencyDifferentFromWorkgroup,
        
        /// <remarks/>
        OnTheFlyLicenseNumberOverThreshold,
        
        /// <remarks/>
        OrderByNotInSelectColumnWhenDistinctIsSpecified,
        
        /// <remarks/>
        SpecifiedColumnsShouldIncludeIdColumnInDistinctRetrieveRequest,
        
        /// <remarks/>
        SubscriptionAlreadyExistForEntity,
        
        /// <remarks/>
        RequestMissing,
        
        /// <remarks/>
        NoUserWithoutSubscription,
        
        /// <remarks/>
        AlreadyHavingPurchaseRole,
        
        /// <remarks/>
        InvalidDateRange,
        
        /// <remarks/>
        InvalidColumnSorting,
        
        /// <remarks/>
        InvalidColumnName,
        
        /// <remarks/>
        InvalidInstanceId,
        
        /// <remarks/>
        CannotCreateOfferingTemplate,
        
        /// <remarks/>
        ConflictingAccessibility,
        
        /// <remarks/>
        IncorrectNumberOfDTOsSpecified,
        
        /// <remarks/>
        TicketMustBeScopedToWorkgroup,
        
        /// <remarks/>
        ServiceMustBeAuthenticated,
        
        /// <remarks/>
        ServiceMustBeUnauthenticated,
        
        /// <remarks/>
        MigrationStrategyInvalidStep,
        
        /// <remarks/>
        MigrationStrategyNotFound,
        
        /// <remarks/>
        CannotDeleteCustomerEndUserWithAssociatedMailbox,
        
        /// <remarks/>
        NotEnoughPermissions,
        
        /// <remarks/>
        MustHaveWorkgroupOrganizationMembership,
        
        /// <remarks/>
        SubscriptionCreationWorkflowAlreadyRunning,
        
        /// <remarks/>
        InvalidUsPostalAddress,
        
        /// <remarks/>
        MigrationVerificationTaskFailed,
        
        /// <remarks/>
        MigrationServiceTaskFailed,
        
        /// <remarks/>
        MigrationInvalidEndpoint,
        
        /// <remarks/>
        EndpointNotUseAdministrativeCredentials,
        
        /// <remarks/>
        EndpointMappingNotFound,
        
        /// <remarks/>
        CyberSourceBillingAddressMismatch,
        
        /// <remarks/>
        AccountDoesNotHaveRightToPurchase,
        
        /// <remarks/>
        ServiceHeaderValidationFailed,
        
        /// <remarks/>
        EnumPropertyInvalidValue,
        
        /// <remarks/>
        CannotCreateCouponForLicensePackOwner,
        
        /// <remarks/>
        CannotRevokeSubscription,
        
        /// <remarks/>
        InvalidTransactionType,
        
        /// <remarks/>
        InvalidFeedStateStatus,
        
        /// <remarks/>
        EntityCannotBeResolved,
        
        /// <remarks/>
        EntityResolverAlreadyRegistered,
        
        /// <remarks/>
        VMSkusNotAvailableForRegion,
        
        /// <remarks/>
        VMSuggestedSkuNotAvailable,
        
        /// <remarks/>
        DistributedTransactionsNotSupported,
        
        /// <remarks/>
        PaymentProfileNotSet,
        
        /// <remarks/>
        NotEligibleForNetTerms,
        
        /// <remarks/>
        InvalidFilterTypeForEntity,
        
        /// <remarks/>
        UserMustMatchTicket,
        
        /// <remarks/>
        TicketObsolete,
        
        /// <remarks/>
        FileSizeBelowLimit,
        
        /// <remarks/>
        AssetUploadFailure,
        
        /// <remarks/>
        DelegateLoginFailure,
        
        /// <remarks/>
        UnexpectedZendeskError,
        
        /// <remarks/>
        UnauthorizedAccessSupportTickets,
        
        /// <remarks/>
        NotFoundZendeskError,
        
        /// <remarks/>
        InvalidXmlFileForServiceImport,
        
        /// <remarks/>
        DeserializationForOfferingImportFailed,
        
        /// <remarks/>
        TooManyZipFilesInImportPackage,
        
        /// <remarks/>
        EntityCountInImportXmlExceededLimits,
        
        /// <remarks/>
        ImportFileSizeExceedLimit,
        
        /// <remarks/>
        InvalidAssetId,
        
        /// <remarks/>
        AssetDoesNotExist,
        
        /// <remarks/>
        DuplicateExtendedPropertyDefinition,
        
        /// <remarks/>
        ContainerExecutionFailure,
        
        /// <remarks/>
        OfferingMetadataNotFound,
        
        /// <remarks/>
        FailedToUploadOfferingResourceFile,
        
        /// <remarks/>
        FailedToDownloadOfferingResourceFile,
        
        /// <remarks/>
        FeatureNotAvailableInCurrentWorkgroupPlan,
        
        /// <remarks/>
        InvalidFileStream,
        
        /// <remarks/>
        FileStreamTooLarge,
        
        /// <remarks/>
        InvalidType,
        
        /// <remarks/>
        DuplicateTaskVariableName,
        
        /// <remarks/>
        InvalidTaskVariable,
        
        /// <remarks/>
        CannotConvertTaskTypeToAutomation,
        
        /// <remarks/>
        DuplicatedReferenceIdForOfferingMetadataToTaskMetadata,
        
        /// <remarks/>
        DuplicatedReferenceIdForTaskMetadata,
        
        /// <remarks/>
        InvalidOfferingMetadataToTaskMetadataReferenceId,
        
        /// <remarks/>
        InvalidTaskMetadataReferenceId,
        
        /// <remarks/>
        InvalidOfferingMetadataKeyname,
        
        /// <remarks/>
        InvalidTaskMetadataKeyname,
        
        /// <remarks/>
        DuplicatedTaskMetadataKeyname,
        
        /// <remarks/>
        NotAllTaskMetadataAreReferenced,
        
        /// <remarks/>
        LicenseCannotBeTransferred,
        
        /// <remarks/>
        InvalidCallbackHandlerName,
        
        /// <remarks/>
        MissingWorkflowType,
        
        /// <remarks/>
        MissingActivityName,
        
        /// <remarks/>
        MissingOfferingMetadataToTaskMetadataId,
        
        /// <remarks/>
        MissingTaskMetadataId,
        
        /// <remarks/>
        InputAndOutputVariableNotDefined,
        
        /// <remarks/>
        TaskMetadataIdNotFound,
        
        /// <remarks/>
        DependentOfferingToTaskMetadataIdListLengthLessThanDenepdentTaskMetadataKeyNameListLength,
        
        /// <remarks/>
        OfferingMetadataToTaskMetadataIdNotFound,
        
        /// <remarks/>
        DependentTaskMetadataNotConsistent,
        
        /// <remarks/>
        DependentTaskExecutionOrderNotLessThanCurrentTask,
        
        /// <remarks/>
        AssociatedEntityOfferingToTaskIdsIsNull,
        
        /// <remarks/>
        AssociatedEntityTypesIsNull,
        
        /// <remarks/>
        AssociatedEntityDataNotConsistent,
        
        /// <remarks/>
        DuplicatedAssociatedEntityTypes,
        
        /// <remarks/>
        EntityTypeNotFound,
        
        /// <remarks/>
        TaskDescriptorNotFound,
        
        /// <remarks/>
        InputPropertyNotFound,
        
        /// <remarks/>
        DescriptorTypeNotFound,
        
        /// <remarks/>
        DescriptorTypeNotEqualToEntityType,
        
        /// <remarks/>
        CardinalityNotConsistent,
        
        /// <remarks/>
        TaskVariableDescriptorNameEmpty,
        
        /// <remarks/>
        DuplicatedTaskVariableDescriptorName,
        
        /// <remarks/>
        TaskFilterValueIsNull,
        
        /// <remarks/>
        TaskFilterVariableNameNotNull,
        
        /// <remarks/>
        NoDataInTaskVariableBindings,
        
        /// <remarks/>
        NoDataInInputDescriptors,
        
        /// <remarks/>
        InputDescriptorIsNull,
        
        /// <remarks/>
        InputAllowedOriginTypeNotConsistent,
        
        /// <remarks/>
        TaskVariableBindingIsNull,
        
        /// <remarks/>
        TaskDataNameIsEmpty,
        
        /// <remarks/>
        TaskVariableBindingVariableNameIsEmpty,
        
        /// <remarks/>
        TaskVariableUsedBeforeBeingDefined,
        
        /// <remarks/>
        TaskVariableClassOrTypeNotConsistent,
        
        /// <remarks/>
        MissingTaskFilterType,
        
        /// <remarks/>
        TaskFilterValuesAndVariableNameAreBothMissing,
        
        /// <remarks/>
        TaskVariableNotFound,
        
        /// <remarks/>
        TaskVariableDescriptorIsNull,
        
        /// <remarks/>
        AutomationScriptError,
        
        /// <remarks/>
        AutomationTaskExecutionFailed,
        
        /// <remarks/>
        ServicePromotingEmailNotExist,
        
        /// <remarks/>
        ServicePromotingWorkgroupIdNotExist,
        
        /// <remarks/>
        TaskVariableAlreadyDefined,
        
        /// <remarks/>
        TaskVariableBindingCannotBeFound,
        
        /// <remarks/>
        CannotRetrieveTaxInformation,
        
        /// <remarks/>
        FindDuplicateRequestFailed,
        
        /// <remarks/>
        InvalidEnvironmentType,
        
        /// <remarks/>
        TaskMetadataNotFound,
        
        /// <remarks/>
        ValueMustNotBeNegative,
        
        /// <remarks/>
        ForbidTaskDeletionDueToUnsatisfiableInput,
        
        /// <remarks/>
        InvalidOrganizationRelationshipAttribute,
        
        /// <remarks/>
        TicketMustBeScopedToCustomer,
        
        /// <remarks/>
        CloudamizeLicenseMismatch,
        
        /// <remarks/>
        InvalidTaskInstanceInputVariables,
        
        /// <remarks/>
        DuplicateTaskVariableBinding,
        
        /// <remarks/>
        OperationNotAllowedForArchivedCustomer,
        
        /// <remarks/>
        CompletedTaskInstancesCannotBeReordered,
        
        /// <remarks/>
        InvalidExecutionOrderForTaskInstanceWithDependingTasks,
        
        /// <remarks/>
        InvalidExecutionOrderForTaskInstanceWithInput,
        
        /// <remarks/>
        EntitiesCountExceedMaximumBatchSize,
        
        /// <remarks/>
        FileCannotDelete,
        
        /// <remarks/>
        KubernetesAPIError,
        
        /// <remarks/>
        UnprocessableEntity,
        
        /// <remarks/>
        InvalidTaskVariableDataCount,
        
        /// <remarks/>
        InsufficientRemainingCredit,
        
        /// <remarks/>
        InvalidPropertyBagForTaskVariable,
        
        /// <remarks/>
        TaskVariableAvailablePropertiesInvalid,
        
        /// <remarks/>
        InvalidFilterTypeForBusinessType,
        
        /// <remarks/>
        T2tPreMigrationWorflowLimitReached,
        
        /// <remarks/>
        InvalidGateway,
        
        /// <remarks/>
        InvalidAutomationExecutionEnvironment,
        
        /// <remarks/>
        SwarmExecutionFailure,
        
        /// <remarks/>
        InvalidTaskInstanceInputName,
        
        /// <remarks/>
        AutomationScriptParseTimeout,
        
        /// <remarks/>
        InvalidAutomationScriptParseTokenFormat,
        
        /// <remarks/>
        InvalidAutomationScriptParseTokenValue,
        
        /// <remarks/>
        InvalidAutomationScriptDirective,
        
        /// <remarks/>
        InvalidAutomationScriptDirectiveArgument,
        
        /// <remarks/>
        MissingRequiredAutomationScriptParseToken,
        
        /// <remarks/>
        InvalidPowerShellScript,
        
        /// <remarks/>
        DuplicatedInputBindingToken,
        
        /// <remarks/>
        DuplicatedOutputToken,
        
        /// <remarks/>
        DuplicatedTokenField,
        
        /// <remarks/>
        InvalidInputBindingDataType,
        
        /// <remarks/>
        InvalidOutputVariableType,
        
        /// <remarks/>
        TaskVariableNameTooLong,
        
        /// <remarks/>
        DuplicatedScriptToken,
        
        /// <remarks/>
        AutomationScriptParseArgumentLengthExceeded,
        
        /// <remarks/>
        InvalidProductSkuIdForSubscription,
        
        /// <remarks/>
        CannotUpdateLibraryTask,
        
        /// <remarks/>
        CannotPromoteRunbookWithWorkgroupLibraryTasks,
        
        /// <remarks/>
        CannotCreateDraftRunbookFromDraft,
        
        /// <remarks/>
        CannotPublishNonDraftRunbook,
        
        /// <remarks/>
        InvalidTaskOutputEntityIds,
        
        /// <remarks/>
        AggregateAefActivityErrors,
        
        /// <remarks/>
        CannotUpdateAutomationForNonAutomationTask,
        
        /// <remarks/>
        FailedCsvStreaming,
        
        /// <remarks/>
        ContainerNotFound,
        
        /// <remarks/>
        PaymentProfileMismatch,
        
        /// <remarks/>
        InvalidAefWorkflowData,
        
        /// <remarks/>
        InvalidAefActivityData,
        
        /// <remarks/>
        InvalidCustomerEndUser,
        
        /// <remarks/>
        InvalidTaskInstanceInputId,
        
        /// <remarks/>
        CannotDeleteTaskWithRunningAutomation,
        
        /// <remarks/>
        BadSoapRequest,
        
        /// <remarks/>
        InvalidBindingForTaskInput,
        
        /// <remarks/>
        LibraryTaskNotFound,
        
        /// <remarks/>
        NoContentFile,
        
        /// <remarks/>
        FederatedDomain,
        
        /// <remarks/>
        InvalidMigrationStatus,
        
        /// <remarks/>
        HybridSettingsIsNull,
        
        /// <remarks/>
        AccountDisabledDelinquent,
        
        /// <remarks/>
        AccountDisabledSecurity,
        
        /// <remarks/>
        HybridMailboxNotFound,
        
        /// <remarks/>
        AssetDeleteFailure,
        
        /// <remarks/>
        ConnectorTypeCannotBeUpdated,
        
        /// <remarks/>
        OnlyGSuiteEndpointIsSupported,
        
        /// <remarks/>
        OnlyGSuiteOffice365EndpointIsSupported,
        
        /// <remarks/>
        TooManyCSVParseErrors,
        
        /// <remarks/>
        HybridImportCsvInprogress,
        
        /// <remarks/>
        TooManyAccountResetRequests,
        
        /// <remarks/>
        TooManyCreditCardAuthorizationRequests,
        
        /// <remarks/>
        InvalidRequest,
        
        /// <remarks/>
        InvalidExportEndpointForSharePointBeta,
        
        /// <remarks/>
        InvalidImportEndpointForGoogleSharedDrive,
        
        /// <remarks/>
        SharePointToSharepointV2Disabled,
        
        /// <remarks/>
        InvalidExportEndpointForOneDriveOnline,
        
        /// <remarks/>
        DeprecatedEndpoint,
        
        /// <remarks/>
        ApplyingLicenseDisabledWithUnlicensedUserForT2T,
        
        /// <remarks/>
        SQlConnectionString,
        
        /// <remarks/>
        TargetUPN,
        
        /// <remarks/>
        InvalidModernAuthClientIdExport,
        
        /// <remarks/>
        InvalidModernAuthClientIdImport,
        
        /// <remarks/>
        InvalidModernAuthTenantIdExport,
        
        /// <remarks/>
        InvalidModernAuthTenantIdImport,
        
        /// <remarks/>
        InvalidModernAuthUsernamePasswordExport,
        
        /// <remarks/>
        InvalidModernAuthUsernamePasswordImport,
        
        /// <remarks/>
        InvalidModernAuthCredentialsExport,
        
        /// <remarks/>
        InvalidModernAuthCredentialsImport,
        
        /// <remarks/>
        ProjectNameMustBeUnique,
        
        /// <remarks/>
        UnableToEditMigratedPCHLineItem,
        
        /// <remarks/>
        ZoneCannotBeUpdatedForPCH,
        
        /// <remarks/>
        AccessDenied,
        
        /// <remarks/>
        StrikeLimitReached,
        
        /// <remarks/>
        ApiAccessDisabled,
        
        /// <remarks/>
        Unsupported,
        
        /// <remarks/>
        DeleteFailed,
        
        /// <remarks/>
        UpdateFailed,
        
        /// <remarks/>
        NotFoundInDatabase,
        
        /// <remarks/>
        CreateFailed,
        
        /// <remarks/>
        PrivilegedAccessRequired,
        
        /// <remarks/>
        PropertyMissing,
        
        /// <remarks/>
        BridgeProviderMissing,
        
        /// <remarks/>
        DuplicatedEntityNotAllowed,
        
        /// <remarks/>
        Throttled,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/smtplogic/1")]
    public enum EventHandlerCategory {
        
        /// <remarks/>
        MspcSynchronization,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/smtplogic/1")]
    [System.FlagsAttribute()]
    public enum ExchangeFolderPermissionMigrationOptions {
        
        /// <remarks/>
        Default = 1,
        
        /// <remarks/>
        CreateFolder = 2,
        
        /// <remarks/>
        UpdateFolder = 4,
        
        /// <remarks/>
        CreateUpdateFolder = 8,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/smtplogic/1")]
    public enum ExchangeMailboxArchiveHandling {
        
        /// <remarks/>
        Mailbox,
        
        /// <remarks/>
        Archive,
        
        /// <remarks/>
        RecoverableItems,
        
        /// <remarks/>
        PublicFolders,
        
        /// <remarks/>
        DiscoveryOnly,
        
        /// <remarks/>
        Journal,
        
        /// <remarks/>
        SharedMailbox,
        
        /// <remarks/>
        ArchiveRecoverableItems,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public delegate void ExecuteCompletedEventHandler(object sender, ExecuteCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/smtplogic/1")]
    public enum ExecuteSqlType {
        
        /// <remarks/>
        ExecuteNonQuery,
        
        /// <remarks/>
        ExecuteScalar,
        
        /// <remarks/>
        ExecuteReader,
        
        /// <remarks/>
        ExecuteStoredProcedure,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/smtplogic/1")]
    public enum ExecutionEnvironmentType {
        
        /// <remarks/>
        WelsaDexCloud,
        
        /// <remarks/>
        Gateway,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/smtplogic/1")]
    public enum ExternalAuthenticationSetting {
        
        /// <remarks/>
        Disabled,
        
        /// <remarks/>
        Optional,
        
        /// <remarks/>
        Required,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/smtplogic/1")]
    [System.FlagsAttribute()]
    public enum FlagsEnum {
        
        /// <remarks/>
        Member0 = 1,
        
        /// <remarks/>
        Member1 = 2,
        
        /// <remarks/>
        Member2 = 4,
        
        /// <remarks/>
        Member4 = 8,
        
        /// <remarks/>
        Member6 = 16,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/smtplogic/1")]
    public enum GroupType {
        
        /// <remarks/>
        ActiveDirectoryDistributionGroup,
        
        /// <remarks/>
        ActiveDirectorySecurityGroup,
        
        /// <remarks/>
        CustomGroup,
        
        /// <remarks/>
        Endpoint,
        
        /// <remarks/>
        DeviceManagement,
        
        /// <remarks/>
        ActiveDirectoryGroup,
        
        /// <remarks/>
        MigrationWiz,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/smtplogic/1")]
    [System.FlagsAttribute()]
    public enum HybridCsvImportUpdateMailboxesOption {
        
        /// <remarks/>
        None = 1,
        
        /// <remarks/>
        UpdateNewMailboxesOnly = 2,
        
        /// <remarks/>
        UpdateEligibleMailboxesOnly = 4,
        
        /// <remarks/>
        UpdateUnbatchedMailboxesOnly = 8,
    }
}

#pragma warning restore 1591
