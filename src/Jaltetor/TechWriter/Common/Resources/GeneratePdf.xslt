<?xml version="1.0" encoding="utf-8"?>
<!--
  Turns the DocBook that Project.Build writes into the report XML that Obmevel's Report.Load reads,
  for PdfOutput and XpsOutput: title page, table of contents, one heading a topic, index, bookmarks.
  Inside <Text> every newline is a line break, so text is written without indentation.
-->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform"
    xmlns:d="http://docbook.org/ns/docbook" exclude-result-prefixes="d">

  <xsl:output method="xml" indent="no" encoding="utf-8"/>

  <xsl:param name="includeIndex" select="true()"/>
  <xsl:param name="includeToc" select="true()"/>
  <xsl:param name="includeBookmarks" select="true()"/>
  <xsl:param name="includeTableCellBorders" select="true()"/>
  <xsl:param name="imageFolder" select="''"/>
  <xsl:param name="license" select="'trial'"/>
  <xsl:param name="tocText" select="'Table of Contents'"/>
  <xsl:param name="indexText" select="'Index'"/>
  <xsl:param name="overviewText" select="'Overview'"/>

  <xsl:variable name="images" select="translate($imageFolder, '\', '/')"/>
  <xsl:variable name="topics" select="//d:section[@role='topic']"/>

  <xsl:template match="/d:article">
    <Report>
      <Info Title="{d:title[1]}" Creator="TechWriter"/>
      <Styles>
        <Style Id="title" Font="ArialBold, 24" Brush="Black"/>
        <Style Id="h1" Font="ArialBold, 16" Brush="#1F3864"/>
        <Style Id="h2" Font="ArialBold, 12" Brush="Black"/>
        <Style Id="body" Font="Arial, 10" Brush="Black"/>
        <Style Id="strong" Font="ArialBold, 10" Brush="Black"/>
        <Style Id="em" Font="ArialItalic, 10" Brush="Black"/>
        <Style Id="error" Font="Arial, 10" Brush="Red"/>
        <Style Id="code" Font="CourierNew, 9" Brush="Black"/>
        <Style Id="link" Font="Arial, 10" Brush="Blue" Underline="Blue, 0.5"/>
        <Style Id="th" Font="ArialBold, 10" Brush="Black"/>
        <Style Id="footer" Font="Arial, 8" Brush="Gray"/>
        <Style Id="trial" Font="ArialBold, 36" Brush="LightGray"/>
      </Styles>
      <xsl:if test="$includeBookmarks">
        <Bookmarks>
          <xsl:if test="d:section[@role='inline']">
            <Bookmark Reference="techwriter-overview" Caption="{$overviewText}"/>
          </xsl:if>
          <xsl:apply-templates select="d:section[@role='topic']" mode="bookmark"/>
        </Bookmarks>
      </xsl:if>
      <Sections>
        <Section Size="Letter" Spacings="54, 54, 54, 36">
          <Footer Height="36">
            <Text Left="54" Top="10" Style="footer"><xsl:value-of select="normalize-space(d:titleabbrev)"/></Text>
            <PageNumber Left="558" Top="10" Style="footer" Alignment="Right"/>
          </Footer>
          <xsl:if test="$license = 'trial'">
            <Watermark>
              <Text Left="90" Top="380" Style="trial">TechWriter Trial Version</Text>
            </Watermark>
          </xsl:if>
          <Text Style="title" Width="100%" Alignment="Right" Spacings="0, 0, 200, 0"><xsl:value-of select="normalize-space(d:title[1])"/></Text>
          <xsl:if test="$includeToc">
            <PageBreak/>
            <Text Style="h1" Spacings="0, 0, 0, 12"><xsl:value-of select="$tocText"/></Text>
            <xsl:for-each select="$topics">
              <xsl:call-template name="entry">
                <xsl:with-param name="indent" select="count(ancestor::d:section) * 12"/>
              </xsl:call-template>
            </xsl:for-each>
          </xsl:if>
          <xsl:if test="d:section[@role='inline']">
            <PageBreak/>
            <Text Id="techwriter-overview" Style="h1" KeepWithNext="true" Spacings="0, 0, 0, 8"><xsl:value-of select="$overviewText"/></Text>
            <xsl:apply-templates select="d:section[@role='inline']"/>
          </xsl:if>
          <xsl:apply-templates select="$topics" mode="topic"/>
          <xsl:if test="$includeIndex">
            <PageBreak/>
            <Text Style="h1" Spacings="0, 0, 0, 12"><xsl:value-of select="$indexText"/></Text>
            <xsl:for-each select="$topics">
              <xsl:sort select="d:title"/>
              <xsl:call-template name="entry">
                <xsl:with-param name="indent" select="0"/>
              </xsl:call-template>
            </xsl:for-each>
          </xsl:if>
        </Section>
      </Sections>
    </Report>
  </xsl:template>

  <!-- A contents or index line: the title linked to its topic, and the topic's page number. -->
  <xsl:template name="entry">
    <xsl:param name="indent"/>
    <Grid Width="100%">
      <Column Width="90%"/>
      <Column Width="10%"/>
      <Row>
        <Cell Paddings="{$indent}, 0, 1, 1"><Text Style="body"><Link Reference="{@xml:id}" Style="body"><xsl:value-of select="normalize-space(d:title)"/></Link></Text></Cell>
        <Cell Paddings="0, 0, 1, 1"><PageReference Reference="{@xml:id}" Style="body" Alignment="Right"/></Cell>
      </Row>
    </Grid>
  </xsl:template>

  <xsl:template match="d:section" mode="bookmark">
    <Bookmark Reference="{@xml:id}" Caption="{normalize-space(d:title)}">
      <xsl:apply-templates select="d:section[@role='topic']" mode="bookmark"/>
    </Bookmark>
  </xsl:template>

  <xsl:template match="d:section" mode="topic">
    <PageBreak/>
    <Text Id="{@xml:id}" Style="h1" KeepWithNext="true" Spacings="0, 0, 0, 8"><xsl:value-of select="normalize-space(d:title)"/></Text>
    <xsl:apply-templates select="d:section[@role='inline']"/>
  </xsl:template>

  <xsl:template match="d:section[@role='inline']">
    <xsl:apply-templates select="*"/>
  </xsl:template>

  <xsl:template match="d:section[@role='inline']/d:title">
    <Text Style="h2" KeepWithNext="true" Spacings="0, 0, 8, 4"><xsl:value-of select="normalize-space(.)"/></Text>
  </xsl:template>

  <xsl:template match="d:info|d:titleabbrev|d:col|d:section[@role='topic']"/>

  <!-- Blocks. -->
  <xsl:template match="d:errortext">
    <Text Style="error" Width="100%" Spacings="0, 0, 0, 6"><xsl:apply-templates mode="inline"/></Text>
  </xsl:template>

  <xsl:template match="d:para|d:term">
    <Text Style="body" Width="100%" Spacings="0, 0, 0, 6"><xsl:apply-templates mode="inline"/></Text>
    <xsl:apply-templates select="d:mediaobject"/>
  </xsl:template>

  <xsl:template match="d:programlisting">
    <Text Style="code" Width="100%" Spacings="0, 0, 0, 6"><xsl:apply-templates mode="inline"/></Text>
  </xsl:template>

  <xsl:template match="d:blockquote">
    <Group Paddings="18, 0, 0, 0"><xsl:apply-templates select="*"/></Group>
  </xsl:template>

  <xsl:template match="d:itemizedlist|d:orderedlist|d:simplelist|d:variablelist">
    <List Indent="18" Interval="3" Spacings="0, 0, 0, 6">
      <xsl:choose>
        <xsl:when test="self::d:orderedlist"><Bullets Type="Decimal" Template="{{0}}." Style="body"/></xsl:when>
        <xsl:otherwise><Bullets Type="Circle" Style="body"/></xsl:otherwise>
      </xsl:choose>
      <xsl:for-each select="d:listitem|d:member|d:varlistentry">
        <Item><xsl:call-template name="blocks"/></Item>
      </xsl:for-each>
    </List>
  </xsl:template>

  <xsl:template match="d:varlistentry">
    <xsl:apply-templates select="*"/>
  </xsl:template>

  <!-- Content that may be blocks or bare inline text. -->
  <xsl:template name="blocks">
    <xsl:choose>
      <xsl:when test="d:para|d:itemizedlist|d:orderedlist|d:informaltable|d:mediaobject|d:programlisting|d:simplelist|d:term|d:blockquote">
        <xsl:apply-templates select="*"/>
      </xsl:when>
      <xsl:otherwise>
        <Text Style="body"><xsl:apply-templates mode="inline"/></Text>
      </xsl:otherwise>
    </xsl:choose>
  </xsl:template>

  <xsl:template match="d:informaltable">
    <Grid Width="100%" Spacings="0, 0, 4, 8">
      <xsl:choose>
        <xsl:when test="d:col">
          <xsl:for-each select="d:col"><Column Width="{@width}"/></xsl:for-each>
        </xsl:when>
        <xsl:otherwise>
          <xsl:for-each select="(d:thead/d:tr|d:tbody/d:tr|d:tr)[1]/*"><Column/></xsl:for-each>
        </xsl:otherwise>
      </xsl:choose>
      <xsl:if test="d:thead">
        <Header Repeat="true">
          <xsl:apply-templates select="d:thead/d:tr"/>
        </Header>
      </xsl:if>
      <xsl:apply-templates select="d:tbody/d:tr|d:tr"/>
    </Grid>
  </xsl:template>

  <xsl:template match="d:tr">
    <Row>
      <xsl:for-each select="d:th|d:td">
        <Cell Paddings="3">
          <xsl:if test="$includeTableCellBorders">
            <xsl:attribute name="Borders">Black, 0.5</xsl:attribute>
          </xsl:if>
          <xsl:choose>
            <xsl:when test="self::d:th">
              <xsl:attribute name="Background">#DDDDDD</xsl:attribute>
              <Text Style="th"><xsl:apply-templates mode="inline"/></Text>
            </xsl:when>
            <xsl:otherwise><xsl:call-template name="blocks"/></xsl:otherwise>
          </xsl:choose>
        </Cell>
      </xsl:for-each>
    </Row>
  </xsl:template>

  <xsl:template match="d:mediaobject">
    <xsl:for-each select="(d:imageobject/d:imagedata[@role='print'] | d:imageobject/d:imagedata[not(../../d:imageobject/d:imagedata/@role='print')])[1]">
      <Image Source="{$images}/{@fileref}" Spacings="0, 0, 4, 8">
        <xsl:if test="@contentwidth"><xsl:attribute name="Width"><xsl:value-of select="@contentwidth"/></xsl:attribute></xsl:if>
      </Image>
    </xsl:for-each>
  </xsl:template>

  <!-- Inline content of a Text. -->
  <xsl:template match="text()" mode="inline">
    <xsl:value-of select="translate(., '&#9;&#10;&#13;', '   ')"/>
  </xsl:template>
  <xsl:template match="processing-instruction('lb')" mode="inline"><xsl:text>&#10;</xsl:text></xsl:template>
  <xsl:template match="d:emphasis" mode="inline"><Block Style="em"><xsl:value-of select="translate(., '&#9;&#10;&#13;', '   ')"/></Block></xsl:template>
  <xsl:template match="d:emphasis[@role='strong' or @role='bold']" mode="inline"><Block Style="strong"><xsl:value-of select="translate(., '&#9;&#10;&#13;', '   ')"/></Block></xsl:template>
  <xsl:template match="d:errortext" mode="inline"><Block Style="error"><xsl:value-of select="translate(., '&#9;&#10;&#13;', '   ')"/></Block></xsl:template>
  <xsl:template match="d:link[@linkend]" mode="inline">
    <xsl:variable name="target" select="//*[@xml:id = current()/@linkend]/ancestor-or-self::d:section[@role='topic'][1]"/>
    <xsl:choose>
      <xsl:when test="$target"><Link Reference="{$target/@xml:id}" Style="link"><xsl:value-of select="translate(., '&#9;&#10;&#13;', '   ')"/></Link></xsl:when>
      <xsl:otherwise><xsl:value-of select="translate(., '&#9;&#10;&#13;', '   ')"/></xsl:otherwise>
    </xsl:choose>
  </xsl:template>
  <xsl:template match="d:link[@*[local-name()='href']] | d:link[starts-with(@linkend, 'http:') or starts-with(@linkend, 'https:')]" mode="inline" priority="1">
    <Link Reference="{@*[local-name()='href'] | @linkend}" Style="link"><xsl:value-of select="translate(., '&#9;&#10;&#13;', '   ')"/></Link>
  </xsl:template>
  <xsl:template match="*" mode="inline"><xsl:apply-templates mode="inline"/></xsl:template>

</xsl:stylesheet>
