<?xml version="1.0" encoding="utf-8"?>
<!-- Export of the quick notes: one table row per note (label, shortcut, text). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" indent="yes" omit-xml-declaration="yes"/>
  <xsl:template match="/quicknotes">
    <table border="1" cellpadding="2" cellspacing="0">
      <tr><th>Label</th><th>Shortcut</th><th>Text</th></tr>
      <xsl:for-each select="quicknote">
        <xsl:sort select="@label"/>
        <tr>
          <td><xsl:value-of select="@label"/></td>
          <td><xsl:value-of select="@key"/></td>
          <td><xsl:value-of select="."/></td>
        </tr>
      </xsl:for-each>
    </table>
  </xsl:template>
</xsl:stylesheet>
